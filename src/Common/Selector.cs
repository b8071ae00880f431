/*
 * Steps one edit control through the 1-based entries of a DataList, with buttons to go back, go
 * forward, add and remove. Connect stores the control and list and shows entry 1. Every move first
 * saves the control's fields into the entry being left, then loads the new entry. UpBorder caps
 * how many entries Plus may create.
 */
using System;
using System.Windows.Forms;

namespace Lormebex.Common
{
	/// <summary>
	/// Przełącza kontrolkę między wpisami listy danych, dodaje i usuwa wpisy.
	/// </summary>
	public class Selector : FlowLayoutPanel
	{
		/// <summary>
		/// Most entries Plus may create; Page3 sets 1 so a single entry stays single.
		/// </summary>
		public int UpBorder = int.MaxValue;
		Control control;
		DataList list;
		/// <summary>
		/// 1-based index of the shown entry; it stays 0 until Connect shows entry 1.
		/// </summary>
		int current;
		Label label = new Label { AutoSize = true };
		
		public Selector()
		{
			AutoSize = true;
			Controls.AddRange(new Control[] { Przycisk("<", new EventHandler(LeftButton_Click)), label, Przycisk(">", new EventHandler(RightButton_Click)),
			                                  Przycisk("+", new EventHandler(PlusButton_Click)), Przycisk("-", new EventHandler(MinusButton_Click)) });
		}
		
		static Button Przycisk(string text, EventHandler click)
		{
			Button b = new Button { Text = text, Width = 24 };
			b.Click += click;
			return b;
		}
		
		/// <summary>
		/// Valid only after Connect, like MaxItems, since both read the connected list.
		/// </summary>
		public int CurrentItem
		{
			get { return current; }
		}
		
		public int MaxItems
		{
			get { return list.Count; }
		}
		
		/// <summary>
		/// Only control and list are kept; showing entry 1 loads its data into the control at once.
		/// </summary>
		public void Connect(Control control, Type type, AbstractDataModule data, DataList list)
		{
			this.control = control;
			this.list = list;
			Pokaz(1);
		}
		
		/// <summary>
		/// Loads entry i into the control and updates the label, e.g. "2 / 3", without saving
		/// anything first.
		/// </summary>
		void Pokaz(int i)
		{
			current = i;
			list[i].SetData(control);
			label.Text = current + " / " + list.Count;
		}
		
		/// <summary>
		/// Saving before loading matters: if the order were reversed, the new entry's values would
		/// be stored back over the edits of the entry being left.
		/// </summary>
		void Przejdz(int i)
		{
			list[current].GetData(control);
			Pokaz(i);
		}
		
		public void LeftButton_Click(object sender, EventArgs e)
		{
			if (current > 1)
			{
				Przejdz(current - 1);
			}
		}
		
		public void RightButton_Click(object sender, EventArgs e)
		{
			if (current < list.Count)
			{
				Przejdz(current + 1);
			}
		}
		
		/// <summary>
		/// The new entry is appended and shown, so the previous one is saved first and the control
		/// shows the new entry's defaults.
		/// </summary>
		public void PlusButton_Click(object sender, EventArgs e)
		{
			if (list.Count < UpBorder)
			{
				list.Add();
				Przejdz(list.Count);
			}
		}
		
		/// <summary>
		/// At least one entry always stays. The removed entry is not saved; with 3 entries and the
		/// 3rd shown, the 2nd is shown next, while removing the 2nd of 3 shows the former 3rd as
		/// the new 2nd.
		/// </summary>
		public void MinusButton_Click(object sender, EventArgs e)
		{
			if (list.Count > 1)
			{
				list.RemoveAt(current);
				Pokaz(Math.Min(current, list.Count));
			}
		}
	}
}
