using System.Runtime.InteropServices;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;

namespace PelviVan.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointSideFacesTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Binding to the Win32 GDI DeleteObject function, which releases a GDI object handle and
    /// returns whether it succeeded.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    public static extern bool DeleteObject(nint hObject);

    /// <summary>
    /// The add and remove callbacks and their enablement checks arrive as weak delegates and pass
    /// unchanged to the base constructor.
    /// </summary>
    public PointSideFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        TAG = "PointSideFacesTab";

        // Ruta la imagen del tab
        TabInnerImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component" +
                        "\\Forms\\SmartDetails" +
                        $"\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png")}";
    }
}
