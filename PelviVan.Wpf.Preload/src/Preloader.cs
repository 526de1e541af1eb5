/*
 * Creates and discards one instance of each listed type, so each type's assembly is loaded and its
 * constructors run when Load is called rather than on first use.
 */
namespace PelviVan.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            _ = new Extensions.WpfStylesPreload();
            _ = new Styles.WpfStylesPreload();
            _ = new Controls.Preload();
            _ = new Common.Preload();
            _ = new Ac.WpfControls.IntegerUpDown();
            _ = new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            _ = new HelpWindow.ToolTipModlessWindow.HelpItem();
            // A type from the Microsoft.Xaml.Behaviors library is constructed the same way, so
            // that assembly is loaded too.
            _ = new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        }
    }
}
