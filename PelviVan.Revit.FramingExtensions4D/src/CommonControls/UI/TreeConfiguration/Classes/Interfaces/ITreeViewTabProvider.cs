namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

/// <summary>
/// A tab that a tree node shows.
/// </summary>
public interface ITreeViewTabProvider
{
}
