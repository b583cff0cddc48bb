/*
 * Clips a WinForms form or button to the non-background pixels of a bitmap. CreateControlRegion
 * sizes the control to the bitmap, sets the bitmap as its background and assigns a Region built by
 * CalculateControlGraphicsPath. That path is made by scanning each row for runs of pixels whose
 * colour differs from the top-left pixel.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SpeedERD
{
	public class BitmapRegion
	{
		public BitmapRegion()
		{
		}
		public static void CreateControlRegion(Control control, Bitmap bitmap)
		{
			// A null control or bitmap leaves the control untouched, and other control types get
			// only the new size.
			if (control == null || bitmap == null)
			{
				return;
			}
			control.Width = bitmap.Width;
			control.Height = bitmap.Height;
			if (control is Form)
			{
				Form form = (Form)control;
				form.Width = form.Width + 15;
				form.Height = form.Height + 35;
				form.FormBorderStyle = FormBorderStyle.None;
				form.BackgroundImage = bitmap;
				GraphicsPath formPath = CalculateControlGraphicsPath(bitmap);
				form.Region = new Region(formPath);
			}
			else
			{
				if (control is Button)
				{
					Button button = (Button)control;
					button.Text = string.Empty;
					button.Cursor = Cursors.Hand;
					button.BackgroundImage = bitmap;
					GraphicsPath buttonPath = CalculateControlGraphicsPath(bitmap);
					button.Region = new Region(buttonPath);
				}
			}
		}
		static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			GraphicsPath path = new GraphicsPath();
			// The top-left pixel's colour is taken as the background colour, so any pixel of
			// exactly that colour falls outside the region.
			Color transparentColor = bitmap.GetPixel(0, 0);
			int startX = 0;
			for (int y = 0; y < bitmap.Height; y++)
			{
				startX = 0;
				for (int x = 0; x < bitmap.Width; x++)
				{
					if (bitmap.GetPixel(x, y) != transparentColor)
					{
						startX = x;
						int endX = x;
						endX = startX;
						while (endX < bitmap.Width)
						{
							if (bitmap.GetPixel(endX, y) == transparentColor)
							{
								break;
							}
							endX++;
						}
						// Each run becomes a one-pixel-high rectangle; for example, opaque pixels
						// 3 to 6 with pixel 7 transparent give x 3 and width 4.
						path.AddRectangle(new Rectangle(startX, y, endX - startX, 1));
						// The loop's x++ then skips endX, which is either transparent or past the
						// row's end.
						x = endX;
					}
				}
			}
			return path;
		}
	}
}
