/*
 * Holds the settings groups that part and sheathing configurations have in common, each starting
 * as a fresh default instance. It also owns one ConfigurationVisibilitySettings object and
 * re-raises every change to it as its own VisibilityChanged event. The event arguments carry that
 * settings object, so a listener on the view model can read the current flags without subscribing
 * to VisibilitySettings itself.
 */
using System;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The settings groups that the part and the sheathing configurations share, and their
/// visibility.
/// </summary>
public abstract class ConfigurationVMBase
{
    protected ConfigurationVMBase()
    {
        // The forwarding holds for the object's whole life because VisibilitySettings is get-only
        // and its initializer runs before this constructor body, so the handler is attached to the
        // only instance there will be.
        VisibilitySettings.Changed += (sender, args) => VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(VisibilitySettings));
    }

    public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;

    public ConfigurationVisibilitySettings VisibilitySettings { get; } = new ConfigurationVisibilitySettings();
    /// <summary>
    /// Unlike VisibilitySettings, these groups have setters, so a caller can replace a whole group
    /// after construction.
    /// </summary>
    public SheatingDimensionSettings SheatingDimensionSettings { get; set; } = new SheatingDimensionSettings();
    public SheathingSidesSettings SheatingLayoutSettings { get; set; } = new SheathingSidesSettings();
    public SheathingSidesSettings SheatingMarkSettings { get; set; } = new SheathingSidesSettings();
    public CornerConnectionSettings LConnectionSettings { get; set; } = new CornerConnectionSettings();
    public CornerConnectionSettings VConnectionSettings { get; set; } = new CornerConnectionSettings();
    public TConnectionSettings TConnectionSettings { get; set; } = new TConnectionSettings();
    public FreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new FreeEndConnectionSettings();
    public PartSettings CncNailingSettings { get; set; } = new PartSettings();
}
