/*
 * Groups the gynaecology examination pages into one control, links their check boxes and radio
 * buttons to controls on other pages, and connects the pages' selectors to the lists held in a
 * data module. The constructor builds the pages and subscribes the handlers. GetPages and GetNames
 * return matching arrays that are consumed elsewhere. ConnectData must be given a module that
 * already holds the list and sub-module keys it reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lormebex;
using Lormebex.Common;
using Lormebex.Printing;

namespace Lormebex.Ginekologia
{
	public class GinekologiaControl : System.Windows.Forms.UserControl, IAbstractControl, IDataControl
	{
		public Page1 Page1;
		public Page2 Page2;
		public Page3 Page3;
		public Page4 Page4;
		public Page5 Page5;
		public Page6 Page6;
		public Page7 Page7;
		public Page8 Page8;
		public Page9 Page9;
		public Lormebex.Common.PageSuma PageSuma;
		private System.ComponentModel.Container components = null;
		
		public GinekologiaControl()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			
			// The pages are created after InitializeComponent and before the handlers are
			// subscribed, because each subscription reaches into a page's public control.
			Page1 = new Page1();
			Page2 = new Page2();
			Page3 = new Page3();
			Page4 = new Page4();
			Page5 = new Page5();
			Page6 = new Page6();
			Page7 = new Page7();
			Page8 = new Page8();
			Page9 = new Page9();
			PageSuma = new Lormebex.Common.PageSuma();
			
			Page4.checkBoxWidacPR.CheckedChanged += new EventHandler(this.checkBoxWidacPR_CheckedChanged);
			Page5.checkBoxLWUW.CheckedChanged += new EventHandler(this.checkBoxLWUW_CheckedChanged);
			Page2.PodwojnaRadio.CheckedChanged += new EventHandler(this.PodwojnaRadio_CheckedChanged);
			Page1.groupBoxOpcjeBadania.Visible = true;
		}

		/// <summary>
		/// Keeps the cervix selector's limit in step with the double-cervix radio: checked allows
		/// up to 2 entries, unchecked allows 1. When unchecking with 2 entries present, the
		/// selector's own button handlers are called with null arguments. The right-button handler
		/// runs first only if item 1 is current, then the minus-button handler runs, before the
		/// limit drops back to 1.
		/// </summary>
		private void PodwojnaRadio_CheckedChanged(object sender, EventArgs e)
		{
		    if (Page2.PodwojnaRadio.Checked) Page3.SzyjkaSelector.UpBorder = 2;
		    else
		    {
		    	if (Page3.SzyjkaSelector.MaxItems == 2)
		    	{
		    		if (Page3.SzyjkaSelector.CurrentItem == 1)
		    		{
		    			Page3.SzyjkaSelector.RightButton_Click(null, null);
		    		}
		    		Page3.SzyjkaSelector.MinusButton_Click(null, null);
		    	}
		    	
		    	Page3.SzyjkaSelector.UpBorder = 1;
		    }
		}

		/// <summary>
		/// The order here differs from the field order (Page9 comes third). It must stay parallel
		/// to GetNames, where the same position gives each page its title, for example index 3 is
		/// Page9 with "Endometrium".
		/// </summary>
		public Control[] GetPages()
		{
			return new Control[] {Page1, Page2, Page3, Page9, Page4, Page7, Page5, Page8, Page6, PageSuma};
		}
		
		public string[] GetNames()
		{
			return new string[] {"Dane badania", "Trzon macicy", "Szyjka macicy i przepływy", "Endometrium",
   			                     "Przydatki prawe", "Przydatki prawe - ciąg dalszy", "Przydatki lewe", "Przydatki lewe - ciąg dalszy", "Zatoka Douglasa", Lormebex.Common.PageSuma.tytul};
		}
		
		/// <summary>
		/// Connects each selector to its list in the given module. The cervix-change selector is
		/// wired only when the cervices list is not empty, and it uses item 1 of that list, so with
		/// an empty list Page3.Szyjka.data is also left unset.
		/// </summary>
		public void ConnectData(AbstractDataModule data)
		{
			Page3.SzyjkaSelector.Connect(Page3.Szyjka, typeof(SzyjkaDataModule), data, (DataList) data[GinekologiaDataModule.SZYJKI_MACICY]);
			DataList l = (DataList) data[GinekologiaDataModule.SZYJKI_MACICY];
			
			if (l.Count > 0)
			{
				AbstractDataModule d = l[1];
				Page3.Szyjka.ZmianaSelector.Connect(Page3.Szyjka.ZmianaSzyjki, typeof(ZmianaSzyjkiDataModule), d, (DataList) d[SzyjkaDataModule.ZMIANA_SZYJKI_KEY]);
				//ustawia dane szyjki
				Page3.Szyjka.data = data;
			}
			
			
			Page9.ZmianWJamieSelector.Connect(Page9.ZmianaWJamie, typeof(ZmianaWJamieDataModule), data, (DataList)data[GinekologiaDataModule.ZMIANY_W_JAMIE_KEY]);
			Page2.MiesniakSelector.Connect(Page2.Miesniak, typeof(MiesniakDataModule), data, (DataList)data[GinekologiaDataModule.MIESNIAK_KEY]);
			Page4.JajnikPrawy.ConnectData((AbstractDataModule) data[GinekologiaDataModule.JAJNIK_PRAWY_KEY]);
			Page5.JajnikLewy.ConnectData((AbstractDataModule) data[GinekologiaDataModule.JAJNIK_LEWY_KEY]);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		void InitializeComponent()
		{
		    this.Name = "GinekologiaControl";
            this.Size = new System.Drawing.Size(696, 696);

		}

		/// <summary>
		/// The right-ovary check box enables or disables the ovary panel on Page4 together with the
		/// matching controls on Page7, so both pages follow one state.
		/// </summary>
		private void checkBoxWidacPR_CheckedChanged(object sender, EventArgs e)
		{
			bool enable = Page4.checkBoxWidacPR.Checked;
			
			Page4.JajnikPrawy.panel2.Enabled = enable;
			Page7.JajniPrawyCheck.Enabled = enable;
			Page7.JajnikPrawyInne.Enabled = enable;
		}

		/// <summary>
		/// Same pattern for the left side, covering Page5 and Page8.
		/// </summary>
		private void checkBoxLWUW_CheckedChanged(object sender, EventArgs e)
		{
			bool enable = Page5.checkBoxLWUW.Checked;
			
			Page5.JajnikLewy.panel2.Enabled = enable;
			Page8.JajniLewyCheck.Enabled = enable;
			Page8.JajnikLewyInne.Enabled = enable;
			
		}

	}
}
