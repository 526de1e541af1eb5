/*
 * Takes the first selected family instance whose family name passes StringUtils.CompareByLeft
 * against FAMILY_GRID_LEFTPART and passes it, with auto and trussmode, to the Modify3DGrid
 * overload that takes a truss.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace PelviVan.Revit.TrussRT
{
    public partial class Core
    {
        void Modify3DGrid(bool auto, string trussmode)
        {
            // Stays null if nothing selected matches, and that null is passed on as is.
            FamilyInstance truss = null;
            Ac.Mui.MuiProgress.Status("Reading model...");
            List<Element> selectedElements = PelviVan.ElementUtils.SelectionUtils.GetSelectionElements(uiApp.ActiveUIDocument);

            foreach (Element element in selectedElements)
            {
                if (element is FamilyInstance fi)
                {
                    if (PelviVan.Utilities.StringUtils.CompareByLeft(fi.Symbol.Family.Name, FAMILY_GRID_LEFTPART))
                    {
                        truss = fi;
                        // Only the first match in selection order is used.
                        break;
                    }
                }

            }
            Modify3DGrid(truss, auto, trussmode);
        }
    }
}
