using PelviVan.Repository.Configuration;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The configuration of the non-sheathing parts.
/// </summary>
public class PartConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<PartConfigurationVM>
{
    public SheathingSidesSettings OpeningsSettings { get; set; } = new SheathingSidesSettings();
    public PartSplitSettings SplitSettings { get; set; } = new PartSplitSettings();

    /// <summary>
    /// Sets the display captions of every group's parts from the string table.
    /// </summary>
    public void InitDisplayAttributes()
    {
        SheatingDimensionSettings.InitDisplayAttributes(false);
        SheatingLayoutSettings.InitDisplayAttributes();
        SheatingMarkSettings.InitDisplayAttributes();
        OpeningsSettings.InitDisplayAttributes();
        LConnectionSettings.InitDisplayAttributes(false);
        VConnectionSettings.InitDisplayAttributes(true);
        TConnectionSettings.InitDisplayAttributes();
        FreeEndConnectionSettings.InitDisplayAttributes();
    }
}
