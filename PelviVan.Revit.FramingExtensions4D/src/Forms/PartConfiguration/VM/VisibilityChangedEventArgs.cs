using System;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Carries the visibility settings after one of their flags changed.
/// </summary>
public class VisibilityChangedEventArgs : EventArgs
{
    public VisibilityChangedEventArgs(ConfigurationVisibilitySettings visibilitySettings)
    {
        VisibilitySettings = visibilitySettings;
    }

    public ConfigurationVisibilitySettings VisibilitySettings { get; }
}
