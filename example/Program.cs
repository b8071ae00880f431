// Stands in for the host program that loads the module: it shows the module's pages as tabs,
// connects the exam's data and, in place of printing, shows the report drawn on a page image.
using System;
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Ginekologia;
using Lormebex.Printing;

static class Program
{
	[STAThread]
	static void Main()
	{
		GinekologiaControl control = new GinekologiaControl();
		GinekologiaDataModule data = new GinekologiaDataModule();
		control.ConnectData(data);
		
		TabControl tabs = new TabControl { Dock = DockStyle.Fill };
		Control[] pages = control.GetPages();
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].Dock = DockStyle.Fill;
			tabs.TabPages.Add(new TabPage(control.GetNames()[i]));
			tabs.TabPages[i].Controls.Add(pages[i]);
		}
		
		Button drukuj = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
		drukuj.Click += new EventHandler(delegate
		{
			data.GetData(control);
			Bitmap strona = new Bitmap(595, 842);
			using (Graphics g = Graphics.FromImage(strona))
			{
				g.Clear(Color.White);
				data.FillRender(new Render(g, new RectangleF(40, 40, 515, 762)));
			}
			Form wydruk = new Form { Text = "Wydruk", ClientSize = strona.Size };
			wydruk.Controls.Add(new PictureBox { Image = strona, Dock = DockStyle.Fill });
			wydruk.Show();
		});
		
		Form form = new Form { Text = "Ginekologia", Size = new Size(720, 520) };
		form.Controls.AddRange(new Control[] { tabs, drukuj });
		Application.Run(form);
	}
}
