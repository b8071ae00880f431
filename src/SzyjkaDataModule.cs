/*
 * Holds one cervix record as key–value entries, together with a child list of change records.
 * Initialize sets defaults for every key. GetData copies the Szyjka control's state into the keys,
 * and SetData writes it back in the same order, with the child list handled through the change
 * selector. FillRender turns the stored values into report text. It also reads one flag from the
 * parent module, so it needs a Parent to be set.
 */
using System.Windows.Forms;

namespace Lormebex.Ginekologia
{
	/// <summary>
	/// Zawiera dane dotyczące szyjki macicy
	/// </summary>
	public class SzyjkaDataModule : AbstractDataModule
	{
		public static readonly string ZMIANA_SZYJKI_OB_KEY = "zmiana_szyjki_ob";
		public static readonly string ZMIANA_SZYJKI_KEY = "ZmianaSzyjki:zmiana_szyjki";
		
		public static readonly string WYMIARY_OB_KEY = "wymiary_ob";
		public static readonly string WYM_X_KEY = "wymx";
		public static readonly string WYM_Y_KEY = "wymy";
		public static readonly string WYM_Z_KEY = "wymz";
		public static readonly string SLUZ_OB_KEY = "sluz_ob";
		public static readonly string POLIP_OB_KEY = "polip_ob";
		public static readonly string POLIP_X_KEY = "polip_x";
		public static readonly string POLIP_Y_KEY = "polip_y";
		public static readonly string POLIP_Z_KEY = "polip_z";
		public static readonly string OBJETOSC_SZYJKI_KEY = "obj_szyj";
		public static readonly string LICZNE_KEY = "zmianyliczne";
		public static readonly string SLUZOBECNY_KEY = "sluzobecny";
		public static readonly string NABOTH = "naboth";
		public static readonly string ZMIANY = "zmiany";
		
		public SzyjkaDataModule()
		{
			name = "Szyjka";
		}
		
		/// <summary>
		/// The defaults give the state in which FillRender prints " - prawidłowa": both presence
		/// flags are false and ZMIANY is 0, provided the parent's cavity flag is also false.
		/// SLUZOBECNY_KEY starts at 1, which FillRender prints as " (+)".
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			this[ZMIANA_SZYJKI_OB_KEY] = false;
			this[ZMIANA_SZYJKI_KEY] = new DataList(typeof(ZmianaSzyjkiDataModule), 1, this);
			
			this[OBJETOSC_SZYJKI_KEY] = "";
			this[WYMIARY_OB_KEY] = false;
			this[WYM_X_KEY] = 0.0;
			this[WYM_Y_KEY] = 0.0;
			this[WYM_Z_KEY] = 0.0;
			this[SLUZ_OB_KEY] = false;
		    this[POLIP_OB_KEY] = false;
			this[POLIP_X_KEY] = 0.0;
			this[POLIP_Y_KEY] = 0.0;
			this[POLIP_Z_KEY] = 0.0; 
			this[LICZNE_KEY] = false;
			this[SLUZOBECNY_KEY] = 1;
			this[NABOTH] = 0.0;
			this[ZMIANY] = 0;
		}
		
		/// <summary>
		/// Does nothing for any control that is not a Szyjka. ZMIANY stores an integer of check-box
		/// flags from GetCheckBoxData, which FillRender tests bit by bit. The volume is kept as raw
		/// text, not as a number.
		/// </summary>
		public override void GetData(Control control)
		{
			if (control is Szyjka)
			{
				Szyjka s = (control as Szyjka);
				
				this[ZMIANA_SZYJKI_OB_KEY] = s.ZmianaCheck.Checked;
				GetChildData(ZMIANA_SZYJKI_KEY, s.ZmianaSzyjki, s.ZmianaSelector);
				this[WYMIARY_OB_KEY] = s.WymiaryCheck.Checked;
				this[WYM_X_KEY] = s.WymX.DoubleValue;
				this[WYM_Y_KEY] = s.WymY.DoubleValue;
				this[WYM_Z_KEY] = s.WymZ.DoubleValue;
				this[OBJETOSC_SZYJKI_KEY] = s.Objetosc.Text;
				this[SLUZ_OB_KEY] = s.ObecnySluzCheck.Checked;
				this[SLUZOBECNY_KEY] = GetRadioData(s.panelSluzObecny);
				this[POLIP_OB_KEY] = s.PolipCheck.Checked;
				this[POLIP_X_KEY] = s.PolipWymX.DoubleValue;
				this[POLIP_Y_KEY] = s.polipWymY.DoubleValue;
				this[POLIP_Z_KEY] = s.polipWymZ.DoubleValue;
				this[LICZNE_KEY] = s.LiczneCheck.Checked;
				this[NABOTH] = s.NabothTxt.DoubleValue;
				this[ZMIANY] = GetCheckBoxData(s);
			}
		}
		
		/// <summary>
		/// Mirrors GetData key for key. A key added in one method must also be added in the other,
		/// and in Initialize, or it will not survive a round trip.
		/// </summary>
		public override void SetData(Control control)
		{
			if (control is Szyjka)
			{
				Szyjka s = (control as Szyjka);
				
				s.ZmianaCheck.Checked = GetBool(ZMIANA_SZYJKI_OB_KEY);
				SetChildData(ZMIANA_SZYJKI_KEY, s.ZmianaSzyjki, s.ZmianaSelector);
				s.WymiaryCheck.Checked = GetBool(WYMIARY_OB_KEY);
				SetNumeric(WYM_X_KEY, s.WymX);
				SetNumeric(WYM_Y_KEY, s.WymY);
				SetNumeric(WYM_Z_KEY, s.WymZ);
				s.Objetosc.Text = GetString(OBJETOSC_SZYJKI_KEY);
				s.ObecnySluzCheck.Checked = GetBool(SLUZ_OB_KEY);
				SetRadioData(SLUZOBECNY_KEY, s.panelSluzObecny);
				 s.PolipCheck.Checked = GetBool(POLIP_OB_KEY);
				SetNumeric(POLIP_X_KEY, s.PolipWymX);
				SetNumeric(POLIP_Y_KEY, s.polipWymY);
				SetNumeric(POLIP_Z_KEY, s.polipWymZ);
				s.LiczneCheck.Checked = GetBool(LICZNE_KEY);
				SetNumeric(NABOTH, s.NabothTxt);
				SetCheckBoxData(ZMIANY, s);
			}
		}
		
		/// <summary>
		/// X is always written once the dimensions flag is set, while Y and Z are each added only
		/// when not empty. For example, X=30, Y=25 and an empty Z give "Wymiary: 30 mm x 25 mm",
		/// followed by the volume if one was entered.
		/// </summary>
		public override Lormebex.Printing.Render FillRender(Lormebex.Printing.Render render)
		{
			if (GetBool(WYMIARY_OB_KEY))
			{
				
				render.Write("Wymiary: ");
				render.Write(GetDouble(WYM_X_KEY).ToString(INV) + "\u00A0mm");
				if (!EmptyVal(WYM_Y_KEY)) 
				{    
					render.Write(" x " + GetDouble(WYM_Y_KEY).ToString(INV) + "\u00A0mm");
				    
				}
				if (!EmptyVal(WYM_Z_KEY))
				{
					render.Write( "\u00A0x\u00A0" + GetDouble(WYM_Z_KEY).ToString(INV) + "\u00A0mm");
				}
				if (!EmptyVal(OBJETOSC_SZYJKI_KEY))
				{
					render.Write( ", objętość: " + GetString(OBJETOSC_SZYJKI_KEY) +  "\u00A0cm³");
				}
				
				render.NewLine();
			
			}
			
			bool zs = GetBool(ZMIANA_SZYJKI_OB_KEY) ;
			bool p = GetBool(POLIP_OB_KEY);
			// The "normal" verdict also depends on the parent module's cavity-change flag, so a
			// cervix with no findings of its own is not called normal when that flag is set.
			bool jama = Parent.GetBool(GinekologiaDataModule.ZMIANY_W_JAMIE_OB_KEY);
			
			int zmiany = GetInt(ZMIANY);
			
			if ( !zs && !p && !jama && (zmiany == 0))  
			   render.Write(" - prawidłowa");
			
			render.NewLine();
			
			bool comma = false;
			
			// Each (zmiany | n) == zmiany test is true only when bit n is already set. For
			// example, zmiany = 20 (16 + 4) passes for 16 and 4 but fails for 32, because 20 | 32
			// = 52.
			if ((zmiany | 16) == (zmiany))
			{
				if (comma)
				render.Write(", ");
				render.Write("Obecność śluzu w okresie okołoowulacyjnym");
				comma = true;
			}
				
			if ((zmiany | 32) == (zmiany))
			{
				// comma is set only by the bit-16 branch, so ", " goes before the Naboth text only
				// when the mucus line was written.
				if (comma) render.Write(", ");
				render.Write("Obecność zamkniętych cew gruczołowych - torbiele Nabotha");
	
		    	if (!EmptyVal(NABOTH)) render.Write( ": " + GetDouble(NABOTH).ToString(INV) + "\u00A0mm" );
			}
            if ((zmiany | 8 ) == (zmiany)) {
            	render.Write("    Liczne zmiany hipoechogeniczne");
            }		     
			
			render.NewLine();
			
			if ((zmiany | 4) ==  zmiany)
			{
				render.Write("    ");
				render.SetMargin();
				
				render.Font(Lormebex.Printing.Render.DefaultUnderlineFont);
				render.Write("Ze_zmianą:");
			    render.Font(Lormebex.Printing.Render.DefaultFont);

     			render.NewLine();
				
				
				// Children are read from index 1 through Count, so this list is addressed from 1,
				// as in ConnectData. FillRender may return a different render, so its result is
				// reassigned each time through the loop.
				DataList zmianaList = GetDataList(ZMIANA_SZYJKI_KEY);
				for (int i = 1; i <= zmianaList.Count; i++)
				{
					render.Write(i + ".");
					render.SetMargin();
			
					render = zmianaList[i].FillRender(render);
			        render.ResetMargin();
				}
				
				render.ResetMargin();
				
				
			}
			
			if (GetBool(POLIP_OB_KEY))
			{
				render.Font(Lormebex.Printing.Render.DefaultUnderlineFont);
				render.Write("Zmiana_hiperechogeniczna_w_kanale_-_polip_szyjkowy: ");
			    render.Font(Lormebex.Printing.Render.DefaultFont);
			    
				// The dimension text is skipped only when all three polyp values are empty.
				// Otherwise each non-empty one is written on its own.
				if (!(EmptyVal(POLIP_X_KEY) && EmptyVal(POLIP_Y_KEY) && EmptyVal(POLIP_Z_KEY)))
				{
					
					if (!EmptyVal(POLIP_X_KEY)) render.Write("wymiary: " + GetDouble(POLIP_X_KEY).ToString(INV) + "\u00A0mm");
					if (!EmptyVal(POLIP_Y_KEY)) render.Write(" x " + GetDouble(POLIP_Y_KEY).ToString(INV) + "\u00A0mm");
					if (!EmptyVal(POLIP_Z_KEY)) render.Write(" x " + GetDouble(POLIP_Z_KEY).ToString(INV) + "\u00A0mm");
				}
				
				// The mucus suffix is written only inside the polyp block, so it appears only when
				// the polyp flag is set. A SLUZOBECNY value outside 1 to 3 matches no case, and no
				// degree marker is added.
				if (GetBool(SLUZ_OB_KEY))
				{
					render.Write( ", obecny śluz szyjkowy w kanale");
					switch(GetInt(SLUZOBECNY_KEY)) 
					{
						case 1:
							render.Write( " (+)");
							break;
						case 2: 
							render.Write( " (++)");
							break;
						case 3:
							render.Write( " (+++)");
							break;
					}
				}
				render.NewLine();
								
			}
			
			return render;
		}
	}
}
