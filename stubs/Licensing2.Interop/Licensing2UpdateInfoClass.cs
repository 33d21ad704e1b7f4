// Stand-in for the licensing engine's COM interop assembly (Licensing2.Interop): the update-info
// object, which holds what the host feeds in (bases date and consistency, blacklists, registry files).
using System.Collections.Generic;

namespace Licensing2.Interop
{
    public class Licensing2UpdateInfoClass : Licensing2UpdateInfo
    {
        private readonly BinariesCollection _blacklists = new BinariesCollection();
        private readonly BinariesCollection _registry = new BinariesCollection();
        private int _consistency;
        private _FILETIME _releaseDate;

        public void GetUpdateState(out int consistency, out _FILETIME releaseDate)
        {
            consistency = _consistency;
            releaseDate = _releaseDate;
        }

        public void SetUpdateState(int consistency, _FILETIME releaseDate)
        {
            _consistency = consistency;
            _releaseDate = releaseDate;
        }

        public ILicensing2Binaries GetBlacklistsCollection()
        {
            return _blacklists;
        }

        public ILicensing2Binaries GetRegistryCollection()
        {
            return _registry;
        }

        private sealed class BinariesCollection : ILicensing2Binaries
        {
            private readonly List<byte[]> _images = new List<byte[]>();

            public void Clear()
            {
                _images.Clear();
            }

            public void AddImage(byte[] image)
            {
                _images.Add((byte[])image.Clone());
            }

            public uint GetCount()
            {
                return (uint)_images.Count;
            }

            public byte[] GetImage(uint index)
            {
                return (byte[])_images[(int)index].Clone();
            }
        }
    }
}
