/*
 * Defines a sheathing nesting tab built on TreeViewTabProviderBase, so it has no image path, base
 * name or SetDefaultImages call. The caller supplies the localization keys and defaults for its
 * caption and group-box caption.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.UI;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class SheathingNestingConfigTab : TreeViewTabProviderBase
{
    public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        TAG = "SheathingNestingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        // Both captions are resolved once, at construction.
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
    }
}
