/*
 * Holds one tagging job: a view, the elements or linked elements to tag in it, and the tagging
 * configuration to use.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;

using PelviVan.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

using PelviVan.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;



namespace PelviVan.Revit.SmartTags;



internal class ElementsToTag
{
    /// <summary>
    /// No property has a default or a check, so each stays null until a caller assigns it.
    /// </summary>
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }

}
