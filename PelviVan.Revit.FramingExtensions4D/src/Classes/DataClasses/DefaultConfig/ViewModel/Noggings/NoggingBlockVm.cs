namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

/// <summary>
/// One nogging block row of a tab, numbered like the nogging rows.
/// </summary>
public class NoggingBlockVm : IRuleParameterExtendedProvider
{
    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    public string GetIndexString()
    {
        return NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index);
    }
}
