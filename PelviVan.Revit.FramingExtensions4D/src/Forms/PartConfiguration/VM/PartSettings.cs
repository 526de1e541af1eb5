namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// A part of a configuration's settings, with the caption it is shown under.
/// </summary>
public class PartSettings
{
    public string DisplayName { get; set; }
}
