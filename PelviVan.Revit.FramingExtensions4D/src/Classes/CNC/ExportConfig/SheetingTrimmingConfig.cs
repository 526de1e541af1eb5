namespace PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

/// <summary>
/// One sheathing trimming item and the layers it is used for.
/// </summary>
public class SheetingTrimmingConfig
{
    public string Uid { get; set; }
    public SheathingLayers ValidForLayers { get; set; } = new SheathingLayers();
}
