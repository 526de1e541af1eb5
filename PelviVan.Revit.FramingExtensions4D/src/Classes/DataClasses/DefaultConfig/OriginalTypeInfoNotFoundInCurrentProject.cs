/*
 * Keeps the identity and size of a type record so it can be held and matched later, copied from a
 * CommonTypeInfoBase, from a SerializedType, or from raw values. Both IsEqaulTo overloads match on
 * type name, family name and UID only. Width and Depth are carried along but never compared.
 */
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

public class OriginalTypeInfoNotFoundInCurrentProject
{
    public string TypeName { get; set; }
    /// <summary>
    /// Has no setter, so the family name is fixed by whichever constructor runs.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }

    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }
    public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
    {
        TypeName = commonTypeInfo.TypeName;
        TypeFamilyName = commonTypeInfo.TypeFamilyName;
        TypeUID = commonTypeInfo.TypeUID;
        Width = commonTypeInfo.Width;
        Depth = commonTypeInfo.Depth;
    }
    /// <summary>
    /// The family name comes first here, before the type name, which is the reverse of the property
    /// order.
    /// </summary>
    public OriginalTypeInfoNotFoundInCurrentProject
        (string typeFamilyName,string typeName,string typeUid, double width,double depth)
    {
        TypeFamilyName = typeFamilyName;
        TypeName = typeName;
        TypeUID = typeUid;
        Width = width;
        Depth = depth;
    }
    /// <summary>
    /// Returns false for null. The string comparison is ordinal and case-sensitive, so a record
    /// whose name, family and UID are equal but whose width differs still counts as equal.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase? commonTypeInfo)
    {
        return commonTypeInfo != null &&
               (commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID);
    }
    /// <summary>
    /// Uses the same three-field rule as the CommonTypeInfoBase overload, applied to serialized
    /// records.
    /// </summary>
    public bool IsEqaulTo(SerializedType? commonTypeInfo)
    {
        return commonTypeInfo is not null &&
               (commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID);
    }


}
