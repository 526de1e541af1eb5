using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace PelviVan.Revit.TrussRT
{
    /// <summary>
    /// The command the host starts: modifies the selected 3D grid with the options in the command
    /// data's journal, "auto" (true or false) and "trussmode".
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public partial class Core : IExternalCommand
    {
        /// <summary>
        /// Name prefix of the 3D grid families.
        /// </summary>
        const string FAMILY_GRID_LEFTPART = "3D Grid";

        UIApplication uiApp;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiApp = commandData.Application;

            commandData.JournalData.TryGetValue("auto", out string autoText);
            bool.TryParse(autoText, out bool auto);
            if (!commandData.JournalData.TryGetValue("trussmode", out string trussmode))
            {
                trussmode = "";
            }

            Modify3DGrid(auto, trussmode);
            return Result.Succeeded;
        }

        /// <summary>
        /// Sets the grid's "Truss Mode" and "Auto" parameters in one transaction; with no grid it
        /// only reports that none was selected.
        /// </summary>
        void Modify3DGrid(FamilyInstance truss, bool auto, string trussmode)
        {
            if (truss == null)
            {
                Ac.Mui.MuiProgress.Status("No 3D grid selected.");
                return;
            }

            using (Transaction transaction = new Transaction(truss.Document, "Modify 3D Grid"))
            {
                transaction.Start();
                truss.LookupParameter("Truss Mode").Set(trussmode);
                truss.LookupParameter("Auto").Set(auto ? 1 : 0);
                transaction.Commit();
            }
            Ac.Mui.MuiProgress.Status("3D grid modified.");
        }
    }
}
