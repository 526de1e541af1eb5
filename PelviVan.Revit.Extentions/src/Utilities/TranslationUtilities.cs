using Ac.Mui;

namespace PelviVan.Revit.Extentions.Utilities;

/// <summary>
/// Looks texts up through Ac.Mui.
/// </summary>
public static class TranslationUtilities
{
    public static string GetText(string code, string defaultValue)
    {
        return Localization.GetString(code, defaultValue);
    }
}
