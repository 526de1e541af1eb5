/*
 * Three property-copy matching modes with explicit values 0 to 2.
 */
namespace PelviVan.Utilities
{
    public enum CopyPropertiesMode
    {
        PropertyName = 0,
        PropertyMatchAttribute = 1,
        PropertyNameAndMathAttribute = 2
    }
}
