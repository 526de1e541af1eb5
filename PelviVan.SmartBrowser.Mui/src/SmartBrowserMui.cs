/*
 * Forwards localized-text requests to the Ac.Mui Localization class, using this assembly as the
 * string source.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Ac.Mui;

namespace PelviVan.SmartBrowser.Mui
{
  public static class SmartBrowserMui
  {
    /// <summary>
    /// NoInlining keeps GetExecutingAssembly returning this assembly even when code in another
    /// assembly calls this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "") =>
      Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);

    public static void SetControlsText(System.Windows.Forms.Control container) =>
      Localization.SetControlsText(container);
  }
}
