/*
 * Loads named icons from the injected resource provider and renders them at a requested size. They
 * come out either as a WPF ImageSource or as a horizontal strip bitmap of square tiles.
 * GetImageStrip draws each tile through GetBitmap, which scales the icon and copies it into a
 * standalone Bitmap, so the icon can be disposed before the copy is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation
{
    public sealed class PictureManager
    {
        private readonly IResourceProvider _resourceProvider;

        public PictureManager(IResourceProvider resourceProvider)
        {
            _resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
        }

        public ImageSource GetImageSource(string iconName, int width, int height)
        {
            using (var icon = _resourceProvider.GetIcon(iconName))
            {
                // A null icon is reported through the given ApplicationException, which names the
                // missing icon.
                Guard.CheckNotNull(icon, () => new ApplicationException("icon '" + iconName + "' not found."));

                using (var scaledIcon = new Icon(icon, width, height))
                {
                    // The bitmap source is made from the scaled icon's handle while the icon is
                    // still alive; an empty rect takes the whole icon.
                    return Imaging.CreateBitmapSourceFromHIcon(scaledIcon.Handle, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                }
            }
        }

        public Bitmap GetImageStrip(IList<string> iconList, int height)
        {
            // One square tile per name: three names at height 16 give a 48x16 bitmap.
            var bitmap = new Bitmap(height*iconList.Count, height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                foreach (var iconName in iconList)
                {
                    using (var icon = GetBitmap(iconName, height, height))
                    {
                        // The x offset comes from IndexOf, so a name listed twice is drawn twice
                        // at its first slot and its later slot stays blank.
                        graphics.DrawImage(icon, new Point(iconList.IndexOf(iconName)*height, 0));
                    }
                }
            }
            return bitmap;
        }

        private Bitmap GetBitmap(string resourceName, int width, int height)
        {
            // Scales the icon to the tile size and returns a new Bitmap that the caller owns and
            // must dispose.
            using (var icon = new Icon(_resourceProvider.GetIcon(resourceName), width, height))
            {
                return new Bitmap(icon.ToBitmap());
            }
        }
    }
}
