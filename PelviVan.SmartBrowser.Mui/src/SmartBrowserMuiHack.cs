/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
namespace PelviVan.SmartBrowser.Mui
{
  public class SmartBrowserMuiHack
  {
    public SmartBrowserMuiHack() { }
  }
}
