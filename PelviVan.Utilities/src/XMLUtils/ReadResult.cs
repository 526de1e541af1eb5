/*
 * The two-valued outcome of a read: Success or Failed.
 */
namespace PelviVan.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,
        Failed
    }
}
