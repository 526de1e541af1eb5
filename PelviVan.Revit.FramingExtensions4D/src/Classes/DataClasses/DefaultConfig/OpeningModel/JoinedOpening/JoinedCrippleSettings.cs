/*
 * Adds a start offset and a virtual-header placement flag to top-cripple settings, and can be
 * built from an existing top-cripple settings object.
 */
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using PelviVan.Utilities;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;

public class JoinedCrippleSettings : TopCrippleSettings
{
    public double StartOffset { get; set; }
    public bool TopCripplesPlacingByVirtualHeader { get; set; }

    public JoinedCrippleSettings()
    {
    }


    public JoinedCrippleSettings(TopCrippleSettings settings)
    {
        // StartOffset and TopCripplesPlacingByVirtualHeader are not assigned here, so they keep 0
        // and false unless this copy sets them.
        ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
    }
}
