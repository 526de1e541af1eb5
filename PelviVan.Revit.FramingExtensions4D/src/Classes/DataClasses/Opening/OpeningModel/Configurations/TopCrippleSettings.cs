namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;

/// <summary>
/// Settings of the top cripple studs of an opening.
/// </summary>
public class TopCrippleSettings
{
}
