// Stand-in for the Gui.Wizard control library: written from what Form1 calls, not the library itself.
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
	/// <summary>A page's heading: the title in bold, the description under it, the image at the right.</summary>
	public class Header : UserControl
	{
		public string Title { get; set; }

		public string Description { get; set; }

		public Image Image { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int textWidth = Width - 24;
			if (Image != null)
			{
				e.Graphics.DrawImage(Image, Width - Image.Width - 8, (Height - Image.Height) / 2);
				textWidth -= Image.Width + 8;
			}
			using (Font bold = new Font(Font, FontStyle.Bold))
				e.Graphics.DrawString(Title, bold, Brushes.Black, 8, 8);
			e.Graphics.DrawString(Description, Font, Brushes.Black, new RectangleF(16, 26, textWidth, Height - 26));
		}
	}
}
