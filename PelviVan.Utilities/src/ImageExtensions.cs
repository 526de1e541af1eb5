using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace PelviVan.Utilities
{
    /// <summary>
    /// Turns WPF images into System.Drawing ones.
    /// </summary>
    public static class ImageExtensions
    {
        /// <summary>
        /// The image as a 16-pixel icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapSource image)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                using (var bitmap = new Bitmap(stream))
                using (var small = new Bitmap(bitmap, new Size(16, 16)))
                {
                    return Icon.FromHandle(small.GetHicon());
                }
            }
        }
    }
}
