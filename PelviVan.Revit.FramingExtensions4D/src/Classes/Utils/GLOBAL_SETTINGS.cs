namespace PelviVan.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Settings of the framing tools that hold for the whole session.
/// </summary>
public class GLOBAL_SETTINGS
{
    /// <summary>
    /// Shows every node of the configuration trees, whatever the host.
    /// </summary>
    public static bool OPEN_ALL_TREE = false;
}
