/*
 * The two-valued outcome of a validation: Success or Failed.
 */
namespace PelviVan.Utilities.XMLUtils
{
    public enum ValidationResult
    {
        Success,
        Failed
    }
}
