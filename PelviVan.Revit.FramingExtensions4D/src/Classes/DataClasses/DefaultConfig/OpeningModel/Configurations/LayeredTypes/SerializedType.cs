namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// A framing type's identity and size as saved in a configuration file.
/// </summary>
public class SerializedType : CommonTypeInfoBase
{
}
