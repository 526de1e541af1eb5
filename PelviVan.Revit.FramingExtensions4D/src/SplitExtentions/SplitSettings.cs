namespace PelviVan.SplitExtentions;

/// <summary>
/// How framing parts are split.
/// </summary>
public class SplitSettings
{
}
