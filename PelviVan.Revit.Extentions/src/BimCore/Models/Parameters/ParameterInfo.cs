using Autodesk.Revit.DB;

namespace PelviVan.BimCore.Models.Parameters;

/// <summary>
/// A parameter by name and storage type; a virtual one stands for an action rather than a real
/// parameter.
/// </summary>
public class ParameterInfo
{
    public ParameterInfo(string name, StorageType storageType)
    {
        Name = name;
        StorageType = storageType;
    }

    public string Name { get; }
    public StorageType StorageType { get; }
    public bool Virtual { get; set; }
    public string Uid { get; set; }
}
