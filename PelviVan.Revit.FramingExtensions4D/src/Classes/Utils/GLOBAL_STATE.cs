using Autodesk.Revit.DB.Structure;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;

namespace PelviVan.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// The host and the material of the running framing tool.
/// </summary>
public class GLOBAL_STATE
{
    public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

    public static StructuralMaterialType TOOL_MATERIAL = StructuralMaterialType.Wood;

    public static bool IsSteelTool()
    {
        return TOOL_MATERIAL == StructuralMaterialType.Steel;
    }

    public static bool IsConcreteTool()
    {
        return TOOL_MATERIAL == StructuralMaterialType.Concrete;
    }

    public static bool IsRoof()
    {
        return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
    }

    /// <summary>
    /// The host's word, "Wall", "Floor" or "Roof", from the string table.
    /// </summary>
    public static string GetFrameHostString()
    {
        switch (FRAME_HOST_TYPE)
        {
            case FrameHostType.FloorFrame:
                return FramingLocalizationUtils.GetString("globalCaptionFloor");
            case FrameHostType.RoofFrame:
                return FramingLocalizationUtils.GetString("globalCaptionRoof");
            default:
                return FramingLocalizationUtils.GetString("globalCaptionWall");
        }
    }
}
