using PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;

namespace PelviVan.Revit.SmartAssemblies.TMP
{
    /// <summary>
    /// Groups assembly view types by the side of the assembly they show, so callers can handle a
    /// view by its orientation instead of by each specific type.
    /// </summary>
    public static class ViewTypeAbstarctUtilities
    {
        public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assViewType)
        {
            // Detail-section and plan-detail checks run before the switch, so any type they match
            // takes their side even if the switch maps it differently.
            if (AssemblyViewTypeUtiltes.IsDetailSectionA(assViewType)) return ViewTypeAbstarct.FrontBack;
            if (AssemblyViewTypeUtiltes.IsDetailSectionB(assViewType)) return ViewTypeAbstarct.LeftRight;
            if (AssemblyViewTypeUtiltes.IsPlanDetail(assViewType)) return ViewTypeAbstarct.TopBottom;

            switch (assViewType)
            {
                case RevitAssemblyViewType.ElevationNear:
                case RevitAssemblyViewType.ElevationFar:
                    return ViewTypeAbstarct.FrontBack;
                case RevitAssemblyViewType.PlanTop:
                case RevitAssemblyViewType.PlanBottom:
                    return ViewTypeAbstarct.TopBottom;
                case RevitAssemblyViewType.ElevationFormWork:
                case RevitAssemblyViewType.ElevationSide:
                    return ViewTypeAbstarct.LeftRight;
                // Any type not listed, including types added later, falls through to INVALID.
                default:
                    return ViewTypeAbstarct.INVALID;
            }
        }
    }
}
