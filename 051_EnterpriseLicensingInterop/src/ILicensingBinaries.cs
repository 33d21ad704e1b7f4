/*
 * Declares a collection of binary images held as streams: it can be cleared, appended to, counted,
 * and read back by integer index.
 */
using System.IO;

namespace Enterprise.Licensing.Interop
{
    public interface ILicensingBinaries
    {
        void Clear();
        //----------------------------------------------------------------------------
        void AddImage(Stream data);
        //----------------------------------------------------------------------------
        int Count { get; }
        //----------------------------------------------------------------------------
        Stream this[int index] { get; }
    }
}
