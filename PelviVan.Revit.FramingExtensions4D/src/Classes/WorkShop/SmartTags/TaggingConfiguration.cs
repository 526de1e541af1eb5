namespace PelviVan.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

/// <summary>
/// The tag settings applied to the elements of a tagging job.
/// </summary>
public class TaggingConfiguration
{
}
