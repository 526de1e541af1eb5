namespace PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

/// <summary>
/// The sheathing layers a trimming item is used for.
/// </summary>
public class SheathingLayers
{
    public bool InnerSheathing { get; set; } = true;
    public bool OuterSheathing { get; set; } = true;

    /// <summary>
    /// Flips the layers the item is used for.
    /// </summary>
    public void InverseUtilizedLayers()
    {
        InnerSheathing = !InnerSheathing;
        OuterSheathing = !OuterSheathing;
    }
}
