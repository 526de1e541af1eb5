namespace PelviVan.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// Collects the cuts an element may have before they are analysed.
/// </summary>
public interface ICutsPrecollector
{
}
