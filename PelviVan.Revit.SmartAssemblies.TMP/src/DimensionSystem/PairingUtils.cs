/*
 * Declares cut kinds and opening cut orientations, each with INVALID as zero.
 */
using System;

using PelviVan.Geometry;
using PelviVan.WorkshopDrawings;

namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem
{
    /// <summary>
    /// Under flag arithmetic, Cut (3) equals Opening | Hole.
    /// </summary>
    [Flags]
    public enum TypeOfCut { INVALID = 0, Opening = 1, Hole = 2, Cut = 3 }
    [Flags]
    public enum OpeningCutType { INVALID = 0, Front = 1, Horizontal = 2, Vertical = 3 }


}
