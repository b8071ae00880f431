/*
 * An empty flow panel whose static tytul holds the title text used for the summary tab.
 */
using System.Windows.Forms;

namespace Lormebex.Common
{
	public class PageSuma : FlowLayoutPanel
	{
		public static readonly string tytul = "Podsumowanie";
	}
}
