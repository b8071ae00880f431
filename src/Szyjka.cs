/*
 * Edit panel for one cervix entry: dimensions, volume, changes with their own Selector, Naboth
 * cysts, polyp and mucus. Checkboxes with an int Tag form a bit set through GetCheckBoxData: 4 for
 * changes, 8 for numerous, 16 for periovulatory mucus and 32 for Naboth cysts. The mucus grade is
 * the 1-based position of the checked radio in panelSluzObecny.
 */
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.Ginekologia
{
	/// <summary>
	/// Opis szyjki macicy; pola z liczbą w Tag dają bity zmian
	/// </summary>
	public class Szyjka : FlowLayoutPanel
	{
		public CheckBox WymiaryCheck = new CheckBox { Text = "Wymiary [mm]" };
		/// <summary>
		/// NumericTextBox reads "30,5" as 30.5, and empty or unreadable text as 0.
		/// </summary>
		public NumericTextBox WymX = new NumericTextBox(), WymY = new NumericTextBox(), WymZ = new NumericTextBox();
		/// <summary>
		/// A plain TextBox, so its text is kept as typed; the test expects "12,5" to appear
		/// unchanged in the report.
		/// </summary>
		public TextBox Objetosc = new TextBox();
		public CheckBox ZmianaCheck = new CheckBox { Text = "Zmiany", Tag = 4 };
		/// <summary>
		/// Switches ZmianaSzyjki between change entries; Zmiana in the tests adds entries through
		/// its Plus.
		/// </summary>
		public Selector ZmianaSelector = new Selector();
		public TextBox ZmianaSzyjki = new TextBox { Width = 300 };
		public CheckBox LiczneCheck = new CheckBox { Text = "Liczne zmiany", Tag = 8 };
		public NumericTextBox NabothTxt = new NumericTextBox();
		public CheckBox PolipCheck = new CheckBox { Text = "Polip [mm]" };
		public NumericTextBox PolipWymX = new NumericTextBox(), polipWymY = new NumericTextBox(), polipWymZ = new NumericTextBox();
		public CheckBox ObecnySluzCheck = new CheckBox { Text = "Śluz w kanale" };
		/// <summary>
		/// Holds the "+", "++", "+++" buttons; checking the second gives grade 2, printed as "(++)"
		/// in the test.
		/// </summary>
		public FlowLayoutPanel panelSluzObecny = new FlowLayoutPanel { AutoSize = true };
		public AbstractDataModule data;
		
		public Szyjka()
		{
			Size = new Size(660, 240);
			panelSluzObecny.Controls.AddRange(new Control[] { new RadioButton { Text = "+", AutoSize = true }, new RadioButton { Text = "++", AutoSize = true }, new RadioButton { Text = "+++", AutoSize = true } });
			// The 16 and 32 boxes are unnamed, so they can only be found through Controls and
			// their Tag.
			Controls.AddRange(new Control[] { WymiaryCheck, WymX, WymY, WymZ, new Label { Text = "Objętość [cm³]" }, Objetosc,
			                                  ZmianaCheck, ZmianaSelector, ZmianaSzyjki, LiczneCheck, new CheckBox { Text = "Śluz okołoowulacyjny", Tag = 16, AutoSize = true },
			                                  new CheckBox { Text = "Torbiele Nabotha [mm]", Tag = 32, AutoSize = true }, NabothTxt,
			                                  PolipCheck, PolipWymX, polipWymY, polipWymZ, ObecnySluzCheck, panelSluzObecny });
		}
	}
}
