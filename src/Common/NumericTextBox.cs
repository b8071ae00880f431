using System.Globalization;
using System.Windows.Forms;

namespace Lormebex.Common
{
	/// <summary>
	/// Pole liczby: przecinek lub kropka jako znak dziesiętny, puste lub nieczytelne to 0.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		public double DoubleValue
		{
			get
			{
				double d;
				return double.TryParse(Text.Replace(',', '.'), NumberStyles.Float, AbstractDataModule.INV, out d) ? d : 0;
			}
			set { Text = value == 0 ? "" : value.ToString(AbstractDataModule.INV); }
		}
	}
}
