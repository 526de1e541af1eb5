namespace PelviVan.Repository.Configuration;

/// <summary>
/// A configuration kept as XML that saves and loads itself.
/// </summary>
public interface IXmlConfigurationWithPersistance<T>
{
}
