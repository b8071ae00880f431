/*
 * Lays report text out on a Graphics area: Write draws word by word and moves to the next line
 * when a word would cross the right edge. NewLine advances one font height, and x returns to the
 * margin at the next Write. SetMargin and ResetMargin push and pop an indent taken from the
 * current pen position. All text also goes to a buffer that ToString returns, which the tests
 * compare.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace Lormebex.Printing
{
	/// <summary>
	/// Układa tekst raportu na stronie: zawija wyrazy na prawej krawędzi i pamięta marginesy.
	/// </summary>
	public class Render
	{
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10);
		public static readonly Font DefaultUnderlineFont = new Font(DefaultFont, FontStyle.Underline);
		/// <summary>
		/// MeasureTrailingSpaces makes the widths include the spaces after a word, so x advances
		/// past them.
		/// </summary>
		static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces };
		Graphics g;
		RectangleF area;
		Font font = DefaultFont;
		float x, y, margin;
		/// <summary>
		/// Set by NewLine so that the next Write starts at the margin.
		/// </summary>
		bool nowaLinia;
		Stack<float> marginesy = new Stack<float>();
		StringBuilder tekst = new StringBuilder();
		
		public Render(Graphics g, RectangleF area)
		{
			this.g = g;
			this.area = area;
			x = margin = area.Left;
			y = area.Top;
		}
		
		public void Write(string text)
		{
			tekst.Append(text);
			// x is reset here rather than in NewLine, so SetMargin called between them takes the
			// old x.
			if (nowaLinia) x = margin;
			nowaLinia = false;
			// Each piece is a word with the spaces after it; only plain spaces part words.
			foreach (string slowo in Regex.Split(text, "(?<= )(?=[^ ])"))
			{
				// The fit test ignores trailing spaces, so they may run past the edge. x > margin
				// lets a word wider than the line be drawn at the line start rather than moving
				// down again.
				if (x > margin && x + g.MeasureString(slowo.TrimEnd(' '), font, PointF.Empty, format).Width > area.Right)
				{
					x = margin;
					y += font.GetHeight(g);
				}
				g.DrawString(slowo, font, Brushes.Black, x, y, format);
				// Measured with its spaces: "ab  " moves x further than "ab".
				x += g.MeasureString(slowo, font, PointF.Empty, format).Width;
			}
		}
		
		public void NewLine()
		{
			tekst.Append("\n");
			y += font.GetHeight(g);
			nowaLinia = true;
		}
		
		/// <summary>
		/// Indents later lines to where the pen is now, e.g. just after a heading.
		/// </summary>
		public void SetMargin()
		{
			marginesy.Push(margin);
			margin = x;
		}
		
		/// <summary>
		/// Must be paired with an earlier SetMargin, since Pop on an empty stack throws.
		/// </summary>
		public void ResetMargin()
		{
			margin = marginesy.Pop();
		}
		
		public void Font(Font font)
		{
			this.font = font;
		}
		
		public override string ToString()
		{
			return tekst.ToString();
		}
	}
}
