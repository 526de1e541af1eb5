namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

/// <summary>
/// A framing configuration.
/// </summary>
public class Config
{
    /// <summary>
    /// The kind of framing a configuration builds.
    /// </summary>
    public enum ConfigurationType
    {
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
