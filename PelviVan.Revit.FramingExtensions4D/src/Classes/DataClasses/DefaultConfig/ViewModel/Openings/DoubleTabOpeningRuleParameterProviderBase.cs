using System.Collections.Generic;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

/// <summary>
/// An opening group whose rule values may hold further groups.
/// </summary>
public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public List<RuleParameter> RuleParameters { get; } = new List<RuleParameter>();
}
