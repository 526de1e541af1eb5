using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// An image tab built from its tag, caption, base image path and base image name.
/// </summary>
public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
{
    public GenericMouseMoveChangeImageTabProviderBase(string tag, string caption, string baseImagePath, string baseImageName)
    {
        TAG = tag;
        DisplayName = caption;
        BaseImagePath = baseImagePath;
        BaseImageName = baseImageName;
        SetDefaultImages();
    }
}
