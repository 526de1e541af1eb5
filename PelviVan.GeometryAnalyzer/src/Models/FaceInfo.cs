namespace PelviVan.GeometryAnalyzer.Models;

/// <summary>
/// A face of an element's geometry.
/// </summary>
public class FaceInfo
{
}
