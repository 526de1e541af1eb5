using PelviVan.Wpf.Extensions.ObservableCollections;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// A tree tab of rule parameter groups, with its caption, image and visibility.
/// </summary>
public class NameIRuleParameterProviderExtended
{
    public string TAG { get; set; }
    public string Name { get; set; }
    public string ImageResourceName { get; set; }
    public bool IsVisible { get; set; } = true;
    public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
}
