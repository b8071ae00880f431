/*
 * xUnit tests that drive the pages the way a user would, then compare the report text. Each test
 * gets a fresh control connected to fresh data, and s points at the cervix panel. Raport first
 * copies the screen into the data, then renders onto a bitmap and returns the buffered text rather
 * than the pixels.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lormebex.Ginekologia;
using Lormebex.Printing;
using Xunit;

public class GinekologiaTests
{
	GinekologiaControl c = new GinekologiaControl();
	GinekologiaDataModule data = new GinekologiaDataModule();
	Szyjka s;
	
	public GinekologiaTests()
	{
		c.ConnectData(data);
		s = c.Page3.Szyjka;
	}
	
	/// <summary>
	/// GetData must come first, or the report shows the values from the last navigation or
	/// Initialize.
	/// </summary>
	string Raport()
	{
		data.GetData(c);
		using (Bitmap b = new Bitmap(600, 800))
			return data.FillRender(new Render(Graphics.FromImage(b), new RectangleF(0, 0, 600, 800))).ToString();
	}
	
	/// <summary>
	/// Types the first description into the shown entry, then presses Plus for each further one;
	/// Plus saves the text just typed before showing the new empty entry.
	/// </summary>
	void Zmiana(params string[] opisy)
	{
		s.ZmianaCheck.Checked = true;
		s.ZmianaSzyjki.Text = opisy[0];
		foreach (string opis in opisy.Skip(1))
		{
			s.ZmianaSelector.PlusButton_Click(null, null);
			s.ZmianaSzyjki.Text = opis;
		}
	}
	
	[Fact]
	public void StronyITytulyIdaWTejSamejKolejnosci()
	{
		// Pages and names are parallel arrays: index 3 is Page9, "Endometrium", and index 9 is the
		// summary, matching PageSuma.tytul.
		Assert.Same(c.Page9, c.GetPages()[3]);
		Assert.Equal("Endometrium", c.GetNames()[3]);
		Assert.Same(c.PageSuma, c.GetPages()[9]);
		Assert.Equal("Podsumowanie", c.GetNames()[9]);
	}
	
	[Fact]
	public void WypelnionaSzyjkaDajeSwojeLinie()
	{
		s.WymiaryCheck.Checked = true;
		s.WymX.Text = "30,5";
		s.WymZ.Text = "20";
		s.Objetosc.Text = "12,5";
		Zmiana("torbiel", "polip");
		s.LiczneCheck.Checked = true;
		// Tag > 8 picks the 16 and 32 boxes; a null Tag gives a null int?, which never compares
		// greater.
		foreach (CheckBox bit in s.Controls.OfType<CheckBox>().Where(x => (x.Tag as int?) > 8)) bit.Checked = true;
		s.NabothTxt.Text = "4";
		s.PolipCheck.Checked = true;
		s.PolipWymX.Text = "5";
		s.ObecnySluzCheck.Checked = true;
		(s.panelSluzObecny.Controls[1] as RadioButton).Checked = true;
		
		// WymY stays empty, so it reads as 0 and only two dimensions print. "30,5" becomes "30.5"
		// through the invariant culture, while the volume keeps its comma. Non-breaking spaces
		// keep each number with its unit, since Render splits only on plain spaces.
		Assert.Equal("Szyjka_macicy: Wymiary: 30.5\u00A0mm\u00A0x\u00A020\u00A0mm, objętość: 12,5\u00A0cm³\n\n"
		             + "Obecność śluzu w okresie okołoowulacyjnym, Obecność zamkniętych cew gruczołowych - torbiele Nabotha: 4\u00A0mm    Liczne zmiany hipoechogeniczne\n"
		             + "    Ze_zmianą:\n1.torbiel\n2.polip\n"
		             + "Zmiana_hiperechogeniczna_w_kanale_-_polip_szyjkowy: wymiary: 5\u00A0mm, obecny śluz szyjkowy w kanale (++)\n", Raport());
	}
	
	[Fact]
	public void SzyjkaBezZmianJestPrawidlowaDopokiJamaNieMaZmian()
	{
		// An untouched cervix prints " - prawidłowa" after the heading and its space.
		Assert.Equal("Szyjka_macicy:  - prawidłowa\n\n", Raport());
		// After GetData has stored the Page9 check under the parent module's key, the same empty
		// cervix is no longer reported as normal.
		c.Page9.ZmianaWJamieCheck.Checked = true;
		Assert.DoesNotContain("prawidłowa", Raport());
	}
	
	[Fact]
	public void KazdyWpisTrzymaSwojeDane()
	{
		c.Page2.PodwojnaRadio.Checked = true;
		Zmiana("a1", "a2");
		// Allowed only because the double uterus was chosen; the second cervix starts with empty
		// fields.
		c.Page3.SzyjkaSelector.PlusButton_Click(null, null);
		Assert.Equal("", s.ZmianaSzyjki.Text);
		Zmiana("b1");
		// Going back restores the first cervix together with its own two change entries.
		c.Page3.SzyjkaSelector.LeftButton_Click(null, null);
		Assert.Equal("a1", s.ZmianaSzyjki.Text);
		Assert.Equal(2, s.ZmianaSelector.MaxItems);
		Assert.Equal("Szyjka_macicy: \n\n    Ze_zmianą:\n1.a1\n2.a2\nSzyjka_macicy: \n\n    Ze_zmianą:\n1.b1\n", Raport());
	}
	
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PowrotDoPojedynczejUsuwaDrugaSzyjke(bool pokazPierwsza)
	{
		// Still single, so Plus must not add an entry.
		c.Page3.SzyjkaSelector.PlusButton_Click(null, null);
		Assert.Equal(1, c.Page3.SzyjkaSelector.MaxItems);
		c.Page2.PodwojnaRadio.Checked = true;
		s.Objetosc.Text = "pierwsza";
		c.Page3.SzyjkaSelector.PlusButton_Click(null, null);
		s.Objetosc.Text = "druga";
		// Covers both cases: with the second entry shown and with the first entry shown.
		if (pokazPierwsza) c.Page3.SzyjkaSelector.LeftButton_Click(null, null);
		(c.Page2.Controls[0] as RadioButton).Checked = true;
		// Back to single, one entry remains and it is the first, whichever entry was shown.
		Assert.Equal(1, c.Page3.SzyjkaSelector.MaxItems);
		Assert.Equal("pierwsza", s.Objetosc.Text);
		// The limit is back to 1.
		c.Page3.SzyjkaSelector.PlusButton_Click(null, null);
		Assert.Equal(1, c.Page3.SzyjkaSelector.MaxItems);
	}
	
	[Fact]
	public void NiewidocznyJajnikWylaczaSwojePola()
	{
		c.Page4.checkBoxWidacPR.Checked = false;
		c.Page5.checkBoxLWUW.Checked = false;
		Assert.False(c.Page4.JajnikPrawy.panel2.Enabled || c.Page7.JajniPrawyCheck.Enabled || c.Page7.JajnikPrawyInne.Enabled);
		Assert.False(c.Page5.JajnikLewy.panel2.Enabled || c.Page8.JajniLewyCheck.Enabled || c.Page8.JajnikLewyInne.Enabled);
		c.Page4.checkBoxWidacPR.Checked = true;
		c.Page5.checkBoxLWUW.Checked = true;
		Assert.True(c.Page4.JajnikPrawy.panel2.Enabled && c.Page7.JajniPrawyCheck.Enabled && c.Page7.JajnikPrawyInne.Enabled);
		Assert.True(c.Page5.JajnikLewy.panel2.Enabled && c.Page8.JajniLewyCheck.Enabled && c.Page8.JajnikLewyInne.Enabled);
	}
	
	[Fact]
	public void PustaLubNieczytelnaLiczbaToZeroIZostajePominieta()
	{
		s.PolipCheck.Checked = true;
		// "abc" reads as 0 and is skipped, so only the polyp heading and its space remain.
		s.PolipWymX.Text = "abc";
		Assert.EndsWith("\nZmiana_hiperechogeniczna_w_kanale_-_polip_szyjkowy: \n", Raport());
	}
}
