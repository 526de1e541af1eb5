namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

/// <summary>
/// Caption, image, tag and preview image of one configuration tree node.
/// </summary>
public class TreeNodeInfoVM
{
    public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
    {
        DisplayName = displayName;
        ResourceImage = resourceImage;
        TAG = tag;
        PreviewResourceImage = previewResourceImage;
    }

    public string DisplayName { get; set; }
    public string ResourceImage { get; set; }
    public string TAG { get; set; }
    public string PreviewResourceImage { get; set; }
    public bool IsVisible { get; set; } = true;
}
