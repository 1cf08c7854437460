/*
 * Saves a screenshot of a form to a file and returns false on any failure.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Common.Image
{
    public class CutForm
    {
        public static bool SaveImage(Form form, int offsetX, int offsetY, string FileName, ImageFormat IMageFormat)
        {
            try
            {
                // Offsets widen the bitmap and move the capture up and left; for example, a
                // 400x300 form with offsets 8 and 30 gets a 408x330 bitmap.
                System.Drawing.Image image = new Bitmap(form.Width + offsetX, form.Height + offsetY);
                Graphics g = Graphics.FromImage(image);
                g.CopyFromScreen(form.RectangleToScreen(form.ClientRectangle).Left - offsetX,
                    form.RectangleToScreen(form.ClientRectangle).Top - offsetY, 0, 0, form.Size);
                image.Save(FileName, IMageFormat);
                return true;
            }
            catch
            {
                return false;
            }
        }   
    }
}
