namespace PelviVan.Repository.Configuration;

/// <summary>
/// A configuration kept as XML.
/// </summary>
public interface IXmlConfiguration
{
}
