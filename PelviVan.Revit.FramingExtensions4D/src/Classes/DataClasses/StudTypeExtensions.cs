using Autodesk.Revit.DB.Structure;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;

/// <summary>
/// Captions of the stud types.
/// </summary>
public static class StudTypeExtensions
{
    /// <summary>
    /// The stud type's caption from the string table, or null where there is none.
    /// </summary>
    public static string GetEnumName(this StudType studType, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag)
    {
        return FramingLocalizationUtils.GetString("enumStudType" + studType, null);
    }
}
