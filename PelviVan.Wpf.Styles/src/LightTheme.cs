namespace PelviVan.Wpf.Styles {
	/// <summary>
	/// The resources of the light theme.
	/// </summary>
	public class LightTheme : IThemeResources {
	}
}
