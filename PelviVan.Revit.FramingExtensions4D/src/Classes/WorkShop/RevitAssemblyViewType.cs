namespace PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;

/// <summary>
/// The views made for an assembly's workshop drawing.
/// </summary>
public enum RevitAssemblyViewType
{
    ElevationNear,
    ElevationFar,
    PlanTop,
    PlanBottom,
    ElevationFormWork,
    ElevationSide,
    DetailSectionA,
    DetailSectionB,
    PlanDetail
}
