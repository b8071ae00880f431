/*
 * A module that holds one free-text description, read from and written to a TextBox. The empty
 * subclasses give each kind of entry a distinct type to pass to DataList.
 */
using System.Windows.Forms;

namespace Lormebex.Ginekologia
{
	/// <summary>
	/// Opis jednej zmiany albo jajnika, wpisany w pole tekstowe
	/// </summary>
	public class OpisDataModule : AbstractDataModule
	{
		public static readonly string OPIS_KEY = "opis";
		
		public override void Initialize()
		{
			base.Initialize();
			this[OPIS_KEY] = "";
		}
		
		public override void GetData(Control control)
		{
			// Controls other than a TextBox are ignored both here and in SetData.
			if (control is TextBox) this[OPIS_KEY] = control.Text;
		}
		
		public override void SetData(Control control)
		{
			if (control is TextBox) control.Text = GetString(OPIS_KEY);
		}
		
		/// <summary>
		/// A new line follows even an empty description, so each entry takes a line of its own.
		/// </summary>
		public override Lormebex.Printing.Render FillRender(Lormebex.Printing.Render render)
		{
			render.Write(GetString(OPIS_KEY));
			render.NewLine();
			return render;
		}
	}
	
	public class ZmianaSzyjkiDataModule : OpisDataModule
	{
	}
	
	public class ZmianaWJamieDataModule : OpisDataModule
	{
	}
	
	public class MiesniakDataModule : OpisDataModule
	{
	}
}
