/*
 * A panel with a label and one multiline text box that describes an ovary. The box is kept inside
 * panel2 so that other code can reach it as panel2.Controls[0] and can disable the whole panel.
 */
using System.Windows.Forms;

namespace Lormebex.Ginekologia
{
	/// <summary>
	/// Opis jajnika
	/// </summary>
	public class Jajnik : FlowLayoutPanel, IDataControl
	{
		public Panel panel2 = new Panel();
		
		public Jajnik()
		{
			AutoSize = true;
			panel2.Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill });
			Controls.AddRange(new Control[] { new Label { Text = "Opis jajnika" }, panel2 });
		}
		
		/// <summary>
		/// The data module receives the text box, so an OpisDataModule copies its stored text into
		/// it.
		/// </summary>
		public void ConnectData(AbstractDataModule data)
		{
			data.SetData(panel2.Controls[0]);
		}
	}
}
