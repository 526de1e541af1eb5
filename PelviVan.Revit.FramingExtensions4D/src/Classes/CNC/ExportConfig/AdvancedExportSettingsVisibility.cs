namespace PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

/// <summary>
/// Which advanced CNC export settings are shown.
/// </summary>
public class AdvancedExportSettingsVisibility
{
}
