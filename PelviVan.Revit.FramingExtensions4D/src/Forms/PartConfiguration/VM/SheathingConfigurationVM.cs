/*
 * Adds a per-side group of extra opening offsets to the shared configuration groups and takes part
 * in XML persistence through the two interfaces it implements.
 */
using PelviVan.Repository.Configuration;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The configuration of the sheathing.
/// </summary>
public class SheathingConfigurationVM : ConfigurationVMBase, IXmlConfiguration, IXmlConfigurationWithPersistance<SheathingConfigurationVM>
{
    public SheathingSidesSettings AdditionalOpeningOffsets { get; set; } = new SheathingSidesSettings();
}
