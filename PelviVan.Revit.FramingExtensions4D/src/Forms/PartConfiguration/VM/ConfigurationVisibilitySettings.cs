/*
 * Keeps show/hide flags in one dictionary keyed by the calling property's name, which
 * CallerMemberName supplies, so every property shares the same Get and Set pair. A name that is
 * absent from the dictionary reads as true, which is why every flag starts visible without any
 * setup. Set stores a value and raises Changed only when the value really differs. The event does
 * not say which flag changed, so a handler has to re-read whatever it needs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Which nodes and tabs of a configuration tree are shown; every flag starts true, and Changed is
/// raised whenever one of them changes.
/// </summary>
public class ConfigurationVisibilitySettings
{
    /// <summary>
    /// Holds only flags that have been set to a new value at least once, keyed by property name,
    /// for example "IsLConnectionVisible".
    /// </summary>
    private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();

    public event EventHandler Changed;

    public bool IsSheathingDimensionsVisible { get => Get(); set => Set(value); }
    public bool IsSheathingLayoutVisible { get => Get(); set => Set(value); }
    public bool IsDivisionProfileVisible { get => Get(); set => Set(value); }
    public bool IsMarkSettingsVisible { get => Get(); set => Set(value); }
    public bool IsOpeningVisible { get => Get(); set => Set(value); }
    public bool IsLConnectionVisible { get => Get(); set => Set(value); }
    public bool IsLConnectionOuterCornerVisible { get => Get(); set => Set(value); }
    public bool IsLConnectionInnerCornerVisible { get => Get(); set => Set(value); }
    public bool IsVConnectionVisible { get => Get(); set => Set(value); }
    public bool IsVConnectionOuterCornerVisible { get => Get(); set => Set(value); }
    public bool IsVConnectionInnerCornerVisible { get => Get(); set => Set(value); }
    public bool IsTConnectionVisible { get => Get(); set => Set(value); }
    public bool IsEndConnectionVisible { get => Get(); set => Set(value); }
    public bool IsStartEndConnectionVisible { get => Get(); set => Set(value); }
    public bool IsFreeStartConnectionVisible { get => Get(); set => Set(value); }
    public bool IsFreeEndConnectionVisible { get => Get(); set => Set(value); }
    public bool IsInnerSheathingVisible { get => Get(); set => Set(value); }
    public bool IsOuterSheathingVisible { get => Get(); set => Set(value); }

    private bool Get([CallerMemberName] string flag = null)
    {
        // A missing key gives true and a stored key gives its value, so setting false and then
        // true again leaves a stored true.
        return !_flags.TryGetValue(flag, out var value) || value;
    }

    private void Set(bool value, [CallerMemberName] string flag = null)
    {
        // Comparing through Get means that setting true on a flag that was never set stores
        // nothing and raises nothing.
        if (Get(flag) == value)
        {
            return;
        }
        _flags[flag] = value;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
