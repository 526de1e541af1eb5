/*
 * Provides the tree-view tab for point side faces on top of the mouse-move image-switching base
 * class, setting at construction its tag and a pack URI for its tab image, whose file name is
 * first passed through LocalizedFileNameProvider.
 */
using System.Runtime.InteropServices;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;

namespace PelviVan.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointEndFacesTab : MouseMoveChangeImageTabBase
{
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    public PointEndFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        TAG = "PointEndFacesTab";

        // Ruta la imagen del tab
        TabInnerImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component" +
                        "\\Forms\\SmartDetails" +
                        $"\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png")}";
    }
}
