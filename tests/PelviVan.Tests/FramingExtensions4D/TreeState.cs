/*
 * Sets the static GLOBAL_STATE and GLOBAL_SETTINGS values in its constructor and overwrites them
 * in Dispose, so it is used in a using block around code that reads them. These values are shared
 * statics, so any test running at the same time sees them too.
 */
using System;
using Autodesk.Revit.DB.Structure;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Tests.FramingExtensions4D
{
    /// <summary>
    /// Sets the framing tool's host, material and open-all-tree setting, and puts the defaults back.
    /// </summary>
    public class TreeState : IDisposable
    {
        public TreeState(FrameHostType host, StructuralMaterialType material = StructuralMaterialType.Wood, bool openAllTree = false)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = material;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
        }

        /// <summary>
        /// Writes back fixed defaults instead of the values found at construction, so after nested
        /// TreeStates the settings end at WallFrame, Wood and closed, not at the outer block's
        /// values.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }
}
