namespace PelviVan.Wpf.Styles {
	/// <summary>
	/// The kinds of theme.
	/// </summary>
	public enum ThemeType {
		Light,
		Dark
	}
}
