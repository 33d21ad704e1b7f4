/*
 * Converts System.Drawing images and icons into WPF bitmaps by encoding them as PNG into memory
 * and decoding that stream. Icons are first turned into bitmaps.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Enterprise.Common;

namespace Enterprise.Ui.WpfResources
{
    public static class SystemDrawingForWpfExtensions
    {
        public static ImageSource ToImageSource(this Image image)
        {
            AdvancedGuard.CheckValuesNotNull(new { image });

            using (var memoryStream = new MemoryStream())
            {
                // PNG keeps transparency, and the position is rewound so the decoder reads from
                // the start.
                image.Save(memoryStream, ImageFormat.Png);
                memoryStream.Position = 0;

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the bitmap stays usable after
                // the using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }

        /// <summary>
        /// Covert <see cref="Icon" /> to WPFs <see cref="ImageSource" />
        /// </summary>
        /// <param name="icon"><see cref="Icon" /> to convert</param>
        /// <returns>WPF <see cref="ImageSource" /> for the icon</returns>
        public static ImageSource ToImageSource(this Icon icon)
        {
            AdvancedGuard.CheckValuesNotNull(new { icon });

            return icon.ToBitmap().ToImageSource();
        }
    }
}
