namespace PelviVan.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

/// <summary>
/// The kind of item a dimension priority applies to.
/// </summary>
public enum DimensionableItemType
{
}
