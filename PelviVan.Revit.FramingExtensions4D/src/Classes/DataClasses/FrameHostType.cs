namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;

/// <summary>
/// The host of a frame; the names are also image folder names.
/// </summary>
public enum FrameHostType
{
    WallFrame,
    FloorFrame,
    RoofFrame
}
