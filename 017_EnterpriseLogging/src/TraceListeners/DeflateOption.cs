/*
 * Byte-valued deflate levels; ZipArchiveHelper passes the chosen value to the archive's AddFile.
 */
namespace Enterprise.Logging.TraceListeners {
    public enum DeflateOption : byte {
        Fast = 0x04,
        Maximum = 0x02,
        None = 0xFF,
        Normal = 0x00,
        SuperFast = 0x06
    }
}
