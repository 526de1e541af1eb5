using PelviVan.SplitExtentions;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// How the parts are split.
/// </summary>
public class PartSplitSettings : PartSettings
{
    public SplitSettings SplitS { get; set; }
}
