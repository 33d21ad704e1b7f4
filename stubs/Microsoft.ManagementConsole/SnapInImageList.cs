// Stand-in for the MMC 3.0 SDK: the icons of a snap-in, added as strips of square images.
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.ManagementConsole
{
    public sealed class SnapInImageList
    {
        private readonly List<Image> _strips = new List<Image>();

        internal SnapInImageList()
        {
        }

        public Color TransparentColor { get; set; }

        public void AddStrip(Image strip)
        {
            _strips.Add(strip);
        }
    }
}
