namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

/// <summary>
/// One rule value of an opening group.
/// </summary>
public class RuleParameter
{
    public object ValueObject { get; set; }
}
