/*
 * Defines three fixed uid strings for special parameter entries: a by-configuration choice, a
 * create-new-shared-parameter item and a calculated sort mark number. It builds parameter
 * descriptors carrying those uids with translated captions, and gives string extensions that
 * recognize each uid.
 */
using PelviVan.BimCore.Enums;
using PelviVan.BimCore.Models.Parameters;
using PelviVan.ElementExtentions;
using PelviVan.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;

public static class AdditionalCalculatedParamInfoUtils
{
    /// <summary>
    /// The Is... helpers below compare against these exact uppercase strings.
    /// </summary>
    public static string ByConfigParamGuid           = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
    public static string CreateSharedParamGuid       = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
    public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

    public static ParamInfo ConstructByConfigurationParamInfo() => 
        new(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration",
                                                            "<Select Predefined Configuration with Parameter>"));

    public static ParamInfo ConstructCreateSharedParamParamInfo() => 
        new(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem",
                                                                "<Create New Shared Parameter>"));

    /// <summary>
    /// This reuses CreateSharedParamGuid, so its Uid and the ParamInfo above both pass
    /// IsCreateSharedParamGuid; StorageType.None and Virtual mark it as holding no value.
    /// </summary>
    public static ParameterInfo ConstructCreateSharedParamParameterInfo() => 
        new (TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
        { Virtual = true, Uid = CreateSharedParamGuid };

    /// <summary>
    /// The entry is described as a read-only integer with a project-specific source.
    /// </summary>
    public static ParamInfo ConstructSortMarkNumberParameterData() => new()
    {
        Uid = CalculatedSortMarkParamGuid, Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
        Source            = ParameterSource.ProjectSpecific,
        ParamStorageType  = StorageType.Integer,
        IsReadOnly        = true,
    };

    /// <summary>
    /// Plain == is ordinal and case-sensitive, so a lowercase GUID gives false, and a null uid also
    /// gives false.
    /// </summary>
    public static bool IsByConfigParam(this string                    uid) => uid == ByConfigParamGuid;
    public static bool IsCreateSharedParamGuid(this string            uid) => uid == CreateSharedParamGuid;
    public static bool IsCalculatedSortMarkParamGuid(this string uid) => uid == CalculatedSortMarkParamGuid;
}
