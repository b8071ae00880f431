/*
 * Contracts for a module's screen: parallel arrays of pages and their tab names, and a way to
 * connect data to a control.
 */
using System.Windows.Forms;

namespace Lormebex
{
	public interface IAbstractControl
	{
		Control[] GetPages();
		string[] GetNames();
	}
	
	public interface IDataControl
	{
		void ConnectData(AbstractDataModule data);
	}
}
