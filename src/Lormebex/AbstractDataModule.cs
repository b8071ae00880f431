/*
 * Base for the data modules: values live in a Hashtable keyed by string, and typed getters cast
 * them back out. Virtual GetData and SetData move values between a control and the table, and
 * FillRender adds them to a report. Helpers turn radio groups into a 1-based position and checkbox
 * groups into a bit set taken from each box's int Tag, and back again.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex
{
	/// <summary>
	/// Dane modułu trzymane pod kluczami; Initialize ustawia wartości domyślne.
	/// </summary>
	public abstract class AbstractDataModule
	{
		/// <summary>
		/// Invariant culture, used for number text so that a decimal point is written regardless of
		/// the system's locale.
		/// </summary>
		public static readonly CultureInfo INV = CultureInfo.InvariantCulture;
		protected string name;
		/// <summary>
		/// Set by DataList.Add to the module that owns the list.
		/// </summary>
		public AbstractDataModule Parent;
		Hashtable dane;
		
		/// <summary>
		/// Calls the virtual Initialize, so a subclass override runs before the subclass
		/// constructor body.
		/// </summary>
		public AbstractDataModule()
		{
			Initialize();
		}
		
		/// <summary>
		/// Hashtable returns null for a missing key; the typed getters then fail on the cast.
		/// </summary>
		public object this[string key]
		{
			get { return dane[key]; }
			set { dane[key] = value; }
		}
		
		public virtual void Initialize()
		{
			dane = new Hashtable();
		}
		
		public virtual void GetData(Control control)
		{
		}
		
		public virtual void SetData(Control control)
		{
		}
		
		public virtual Lormebex.Printing.Render FillRender(Lormebex.Printing.Render render)
		{
			return render;
		}
		
		/// <summary>
		/// The getters unbox or cast, so the stored type must match exactly: an int stored under a
		/// key cannot be read with GetDouble.
		/// </summary>
		public bool GetBool(string key)
		{
			return (bool) this[key];
		}
		
		public int GetInt(string key)
		{
			return (int) this[key];
		}
		
		public double GetDouble(string key)
		{
			return (double) this[key];
		}
		
		public string GetString(string key)
		{
			return (string) this[key];
		}
		
		public DataList GetDataList(string key)
		{
			return (DataList) this[key];
		}
		
		/// <summary>
		/// Strings count as empty only when "", and anything else when it converts to 0; false
		/// converts to 0 and counts as empty.
		/// </summary>
		public bool EmptyVal(string key)
		{
			object v = this[key];
			return v is string ? (v as string) == "" : Convert.ToDouble(v, INV) == 0;
		}
		
		public void SetNumeric(string key, NumericTextBox box)
		{
			box.DoubleValue = GetDouble(key);
		}
		
		public void GetChildData(string key, Control control, Selector selector)
		{
			GetDataList(key)[selector.CurrentItem].GetData(control);
		}
		
		public void SetChildData(string key, Control control, Selector selector)
		{
			DataList l = GetDataList(key);
			selector.Connect(control, l.Type, this, l);
		}
		
		/// <summary>
		/// Counts only RadioButtons, so labels in between do not shift the result: in a "+", "++",
		/// "+++" group, checking "++" gives 2. Returns 0 when none is checked.
		/// </summary>
		public int GetRadioData(Control panel)
		{
			int i = 0;
			foreach (Control c in panel.Controls)
			{
				if (c is RadioButton)
				{
					i++;
					if ((c as RadioButton).Checked) return i;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Reverse of GetRadioData; a stored 0 unchecks every button.
		/// </summary>
		public void SetRadioData(string key, Control panel)
		{
			int i = 0;
			foreach (Control c in panel.Controls)
			{
				if (c is RadioButton) (c as RadioButton).Checked = ++i == GetInt(key);
			}
		}
		
		/// <summary>
		/// ORs the int Tags of the checked boxes: with Tag 4 and Tag 8 both checked the result is
		/// 12. Boxes without an int Tag are ignored.
		/// </summary>
		public int GetCheckBoxData(Control control)
		{
			int bity = 0;
			foreach (Control c in control.Controls)
			{
				if (c is CheckBox && c.Tag is int && (c as CheckBox).Checked) bity |= (int) c.Tag;
			}
			return bity;
		}
		
		public void SetCheckBoxData(string key, Control control)
		{
			foreach (Control c in control.Controls)
			{
				if (c is CheckBox && c.Tag is int) (c as CheckBox).Checked = (GetInt(key) & (int) c.Tag) != 0;
			}
		}
	}
}
