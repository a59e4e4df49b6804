/*
 * Gives a control the shape of a bitmap by building a region from the pixels whose alpha is not
 * zero.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 根据图片的不透明像素生成控件区域
    /// </summary>
    public static class BitmapRegion
    {
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bitmap.Width * bitmap.Height];
            // Copies the locked pixels as one int per pixel. At 32 bits per pixel the rows are
            // packed, so index y*Width+x addresses each pixel.
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bitmap.UnlockBits(data);
            // One rectangle per run of non-transparent pixels in a row.
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                // The top byte is alpha, and any nonzero alpha counts as opaque. A row with alpha
                // 0,0,9,255,0,7 yields a rectangle at x 2 of width 2 and one at x 5 of width 1.
                while (x < bitmap.Width)
                {
                    while (x < bitmap.Width && (pixels[y * bitmap.Width + x] >> 24) == 0) x++;
                    int start = x;
                    while (x < bitmap.Width && (pixels[y * bitmap.Width + x] >> 24) != 0) x++;
                    if (x > start)
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                }
            }
            control.Region = new Region(path);
        }
    }
}
