/*
 * Holds the whole gynaecological exam as keyed values: three DataLists of entries, a flag, and two
 * ovary descriptions. GetData pulls their values from the control's pages, and each list entry
 * receives this module as Parent. FillRender writes only the cervix entries, so GetData must run
 * first for the report to reflect the screen.
 */
using System.Windows.Forms;

namespace Lormebex.Ginekologia
{
	/// <summary>
	/// Zawiera dane całego badania ginekologicznego
	/// </summary>
	public class GinekologiaDataModule : AbstractDataModule
	{
		/// <summary>
		/// Key strings into the base Hashtable; each is paired with one value type set in
		/// Initialize.
		/// </summary>
		public static readonly string SZYJKI_MACICY = "szyjki_macicy";
		public static readonly string ZMIANY_W_JAMIE_OB_KEY = "zmiany_w_jamie_ob";
		public static readonly string ZMIANY_W_JAMIE_KEY = "zmiany_w_jamie";
		public static readonly string MIESNIAK_KEY = "miesniak";
		public static readonly string JAJNIK_PRAWY_KEY = "jajnik_prawy";
		public static readonly string JAJNIK_LEWY_KEY = "jajnik_lewy";
		
		public GinekologiaDataModule()
		{
			name = "Ginekologia";
		}
		
		/// <summary>
		/// Runs from the base constructor, so the keys exist before the constructor body sets name.
		/// Each list starts with one entry whose Parent is this module.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			this[SZYJKI_MACICY] = new DataList(typeof(SzyjkaDataModule), 1, this);
			this[ZMIANY_W_JAMIE_OB_KEY] = false;
			this[ZMIANY_W_JAMIE_KEY] = new DataList(typeof(ZmianaWJamieDataModule), 1, this);
			this[MIESNIAK_KEY] = new DataList(typeof(MiesniakDataModule), 1, this);
			this[JAJNIK_PRAWY_KEY] = new OpisDataModule();
			this[JAJNIK_LEWY_KEY] = new OpisDataModule();
		}
		
		/// <summary>
		/// Any control other than GinekologiaControl is ignored and nothing is read.
		/// </summary>
		public override void GetData(Control control)
		{
			if (control is GinekologiaControl)
			{
				GinekologiaControl g = (control as GinekologiaControl);
				
				// GetChildData stores only the entry the selector shows; the other entries keep
				// what the Selector saved when it moved away from them.
				GetChildData(SZYJKI_MACICY, g.Page3.Szyjka, g.Page3.SzyjkaSelector);
				this[ZMIANY_W_JAMIE_OB_KEY] = g.Page9.ZmianaWJamieCheck.Checked;
				GetChildData(ZMIANY_W_JAMIE_KEY, g.Page9.ZmianaWJamie, g.Page9.ZmianWJamieSelector);
				GetChildData(MIESNIAK_KEY, g.Page2.Miesniak, g.Page2.MiesniakSelector);
				(this[JAJNIK_PRAWY_KEY] as AbstractDataModule).GetData(g.Page4.JajnikPrawy.panel2.Controls[0]);
				(this[JAJNIK_LEWY_KEY] as AbstractDataModule).GetData(g.Page5.JajnikLewy.panel2.Controls[0]);
			}
		}
		
		/// <summary>
		/// Each cervix entry gets an underlined heading and a space in the default font, then its
		/// own text; two entries give two headings, one after the other. Render is passed along and
		/// reassigned, so every entry writes into the same page.
		/// </summary>
		public override Lormebex.Printing.Render FillRender(Lormebex.Printing.Render render)
		{
			DataList szyjki = GetDataList(SZYJKI_MACICY);
			for (int i = 1; i <= szyjki.Count; i++)
			{
				render.Font(Lormebex.Printing.Render.DefaultUnderlineFont);
				render.Write("Szyjka_macicy:");
				render.Font(Lormebex.Printing.Render.DefaultFont);
				render.Write(" ");
				render = szyjki[i].FillRender(render);
			}
			return render;
		}
	}
}
