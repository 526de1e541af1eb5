/*
 * Three predicates each test a RevitAssemblyViewType for equality with exactly one detail member
 * of that enum, so every other view type, elevations and plain plans included, gives false.
 */
namespace PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;

/// <summary>
/// Tells the detail views of an assembly apart.
/// </summary>
public static class AssemblyViewTypeUtiltes
{
    public static bool IsDetailSectionA(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionA;

    public static bool IsDetailSectionB(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionB;

    public static bool IsPlanDetail(RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.PlanDetail;
}
