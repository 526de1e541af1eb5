using System.IO;
using PelviVan.Utilities.AppDomainUtils;

namespace PelviVan.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Picks the file of an image made for the user's language.
/// </summary>
public class LocalizedFileNameProvider
{
    /// <summary>
    /// The "X" before the extension becomes the desired language in upper case:
    /// "Tab_2D_X.png" gives "Tab_2D_EN.png".
    /// </summary>
    public static string GetLocalizedFileName(string fileName)
    {
        string extension = Path.GetExtension(fileName);
        string name = fileName.Substring(0, fileName.Length - extension.Length);
        if (name.EndsWith("X"))
        {
            name = name.Substring(0, name.Length - 1) + ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant();
        }
        return name + extension;
    }
}
