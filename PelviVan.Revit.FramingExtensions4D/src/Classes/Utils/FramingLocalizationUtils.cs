using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Looks framing captions up through Ac.Mui.
/// </summary>
public class FramingLocalizationUtils
{
    public static string GetString(string code, string defaultValue = "")
    {
        return Localization.GetString(code, defaultValue);
    }
}
