/*
 * Five brand values, with None as the zero default.
 */
namespace PelviVan.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms,
    }
}
