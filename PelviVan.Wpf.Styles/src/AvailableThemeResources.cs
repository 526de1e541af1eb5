/*
 * Holds one shared resource set plus a lookup from theme type to its resources, filled with light
 * and dark entries on construction.
 */
using System.Collections.Generic;

namespace PelviVan.Wpf.Styles {
	internal class AvailableThemeResources {
		public IThemeResources CommonResources { get; set; }

		public Dictionary<ThemeType,IThemeResources> ThemesResources {get; set;}= [];

		public AvailableThemeResources() {
			CommonResources = new CommonTheme();
			// Add throws on a repeated key, so each theme type may appear only once.
			ThemesResources.Add(ThemeType.Light, new LightTheme());
			ThemesResources.Add(ThemeType.Dark, new DarkTheme());
		}
	}
}
