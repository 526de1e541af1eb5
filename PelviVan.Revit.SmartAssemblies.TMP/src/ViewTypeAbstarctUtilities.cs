/*
 * Classifies a RevitAssemblyViewType into a ViewTypeAbstarct position pair (FrontBack, LeftRight
 * or TopBottom) and returns INVALID for any type it does not match.
 */
using PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;

namespace PelviVan.Revit.SmartAssemblies.TMP
{
    public static class ViewTypeAbstarctUtilities
    {
        public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assemblyViewType)
        {
            // The detail-section and plan-detail checks run before the switch, so a type they
            // match gets their result even if a switch case would place it elsewhere.
            if (AssemblyViewTypeUtiltes.IsDetailSectionA(assemblyViewType)) return ViewTypeAbstarct.FrontBack;
            if (AssemblyViewTypeUtiltes.IsDetailSectionB(assemblyViewType)) return ViewTypeAbstarct.LeftRight;
            if (AssemblyViewTypeUtiltes.IsPlanDetail(assemblyViewType)) return ViewTypeAbstarct.TopBottom;

            switch (assemblyViewType)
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
                // Any view type that neither the helper checks nor the cases cover yields INVALID
                // instead of throwing, so callers must check for it.
                default:
                    return ViewTypeAbstarct.INVALID;
            }
        }
    }
}
