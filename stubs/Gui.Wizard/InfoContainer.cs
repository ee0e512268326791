// Stand-in for the Gui.Wizard control library: written from what Form1 calls, not the library itself.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	/// <summary>
	/// A welcome or closing page: the image down the left side, the title in large bold type to
	/// its right, and the labels that the page holds under it.
	/// </summary>
	public class InfoContainer : UserControl
	{
		protected const int TextLeft = 172;

		public string PageTitle { get; set; }

		public Image Image { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Image != null)
				e.Graphics.DrawImage(Image, 0, 0, TextLeft - 8, Height);
			using (Font title = new Font(Font.FontFamily, 12, FontStyle.Bold))
				e.Graphics.DrawString(PageTitle, title, Brushes.Black, new RectangleF(TextLeft, 8, Width - TextLeft - 8, 48));
		}
	}

	/// <summary>An InfoContainer with PageText under the title.</summary>
	public class InfoPage : InfoContainer
	{
		public string PageText { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawString(PageText, Font, Brushes.Black, new RectangleF(TextLeft, 56, Width - TextLeft - 8, Height - 56));
		}
	}
}
