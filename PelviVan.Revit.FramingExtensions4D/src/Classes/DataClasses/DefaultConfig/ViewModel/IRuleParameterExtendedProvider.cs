namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// A rule parameter group of a tree tab, with its caption and the stud type it configures.
/// </summary>
public interface IRuleParameterExtendedProvider
{
    string TAG { get; }
    string GroupName { get; }
    StudType StudsType { get; }
    string DisplayName { get; set; }
}
