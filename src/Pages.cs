/*
 * Exam pages as flow panels whose fields are public, so that the data module and the tests can
 * reach them directly. Several pages carry a Selector next to the single edit field it switches
 * between list entries.
 */
using System.Windows.Forms;
using Lormebex.Common;

namespace Lormebex.Ginekologia
{
	public class Page1 : FlowLayoutPanel
	{
		public GroupBox groupBoxOpcjeBadania = new GroupBox { Text = "Opcje badania" };
		
		public Page1()
		{
			Controls.Add(groupBoxOpcjeBadania);
		}
	}
	
	public class Page2 : FlowLayoutPanel
	{
		/// <summary>
		/// Sits in the same container as the unnamed single-uterus button, so checking one unchecks
		/// the other; that button is reached as Controls[0].
		/// </summary>
		public RadioButton PodwojnaRadio = new RadioButton { Text = "Macica podwójna", AutoSize = true };
		public Selector MiesniakSelector = new Selector();
		public TextBox Miesniak = new TextBox { Width = 300 };
		
		public Page2()
		{
			Controls.AddRange(new Control[] { new RadioButton { Text = "Macica pojedyncza", Checked = true, AutoSize = true }, PodwojnaRadio,
			                                  new Label { Text = "Mięśniaki" }, MiesniakSelector, Miesniak });
		}
	}
	
	public class Page3 : FlowLayoutPanel
	{
		/// <summary>
		/// Limit of 1 keeps Plus from adding a second cervix; the tests expect it to allow two once
		/// the double uterus is chosen.
		/// </summary>
		public Selector SzyjkaSelector = new Selector { UpBorder = 1 };
		public Szyjka Szyjka = new Szyjka();
		
		public Page3()
		{
			Controls.AddRange(new Control[] { SzyjkaSelector, Szyjka });
		}
	}
	
	public class Page4 : FlowLayoutPanel
	{
		/// <summary>
		/// The tests expect unchecking this box to disable the right ovary's panel and the Page7
		/// fields.
		/// </summary>
		public CheckBox checkBoxWidacPR = new CheckBox { Text = "Widoczny prawy jajnik", Checked = true, AutoSize = true };
		public Jajnik JajnikPrawy = new Jajnik();
		
		public Page4()
		{
			Controls.AddRange(new Control[] { checkBoxWidacPR, JajnikPrawy });
		}
	}
	
	public class Page5 : FlowLayoutPanel
	{
		/// <summary>
		/// The same applies to the left ovary's panel and the Page8 fields.
		/// </summary>
		public CheckBox checkBoxLWUW = new CheckBox { Text = "Widoczny lewy jajnik", Checked = true, AutoSize = true };
		public Jajnik JajnikLewy = new Jajnik();
		
		public Page5()
		{
			Controls.AddRange(new Control[] { checkBoxLWUW, JajnikLewy });
		}
	}
	
	public class Page6 : FlowLayoutPanel
	{
	}
	
	public class Page7 : FlowLayoutPanel
	{
		/// <summary>
		/// Field names as they stand are used by the tests to check enabling.
		/// </summary>
		public CheckBox JajniPrawyCheck = new CheckBox { Text = "Inne zmiany", AutoSize = true };
		public TextBox JajnikPrawyInne = new TextBox { Width = 300 };
		
		public Page7()
		{
			Controls.AddRange(new Control[] { JajniPrawyCheck, JajnikPrawyInne });
		}
	}
	
	public class Page8 : FlowLayoutPanel
	{
		public CheckBox JajniLewyCheck = new CheckBox { Text = "Inne zmiany", AutoSize = true };
		public TextBox JajnikLewyInne = new TextBox { Width = 300 };
		
		public Page8()
		{
			Controls.AddRange(new Control[] { JajniLewyCheck, JajnikLewyInne });
		}
	}
	
	public class Page9 : FlowLayoutPanel
	{
		public CheckBox ZmianaWJamieCheck = new CheckBox { Text = "Zmiany w jamie macicy", AutoSize = true };
		/// <summary>
		/// Switches ZmianaWJamie between the uterine cavity change entries; the tests expect the
		/// Page9 check to affect the cervix report.
		/// </summary>
		public Selector ZmianWJamieSelector = new Selector();
		public TextBox ZmianaWJamie = new TextBox { Width = 300 };
		
		public Page9()
		{
			Controls.AddRange(new Control[] { ZmianaWJamieCheck, ZmianWJamieSelector, ZmianaWJamie });
		}
	}
}
