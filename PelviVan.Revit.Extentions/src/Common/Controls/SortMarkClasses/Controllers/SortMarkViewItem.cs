/*
 * Holds six string properties for a mark's current and new values and related sort mark ids, and
 * its ToString joins them into one readable line.
 */
using System;

namespace PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    /// <summary>
    /// Has no logic or validation, so any property may be null or empty and any caller can set it.
    /// </summary>
    public class SortMarkViewItem
    {
        //==================================================================================================
        // ctor
        //==================================================================================================
        #region ctor





        #endregion

        //==================================================================================================
        // Properties
        //==================================================================================================
        #region Properties

        public string CurrentMark { get; set; }

        public string NewMark { get; set; }

        public string SortMarkId { get; set; }

        public string LastSortMarkId { get; set; }

        public string CalculatedSortMarkId { get; set; }

        public string LastCalculatedSortMarkId { get; set; }

        public override string ToString()
        {
            // Interpolation renders null properties as empty text rather than throwing; the two
            // calculated ids appear under the labels "Calculated Index" and "Last Calculated
            // Index".
            return $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
        }


        #endregion
    }
}
