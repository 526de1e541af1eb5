/*
 * Chained builder that creates any MouseMoveChangeImageTabBase subtype and fills in its tag,
 * captions, image settings, outer-image flag and data. Build creates T with
 * Activator.CreateInstance, so T needs a public parameterless constructor. That constructor runs
 * first, and the builder's values then overwrite what it assigned, except for Data when no data
 * context was given.
 */
using System;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class TreeConfigTabBuilder<T> where T : PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers.MouseMoveChangeImageTabBase
{
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Default folder and base name, used unless SetBaseImagePath or SetBaseImageName is called.
    /// </summary>
    private string _baseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
    private string _baseImageName = "CNC_Mark_Tab";
    /// <summary>
    /// Stays false unless SetTabOutterImageVisible is called.
    /// </summary>
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private object _dataContext;

    public TreeConfigTabBuilder() { }

    public TreeConfigTabBuilder<T> SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
    {
        _baseImagePath = baseImagePath;
        return this;
    }

    public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
    {
        _baseImageName = baseImageName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
    {
        _tabOutterImageVisible = tabOutterImageVisible;
        return this;
    }

    public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
    {
        _groupBoxDisplayName = groupBoxDisplayName;
        return this;
    }

    public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }

    public T Build()
    {
        // Throws if T lacks a public parameterless constructor, as tabs that take caption keys in
        // their constructor do.
        var tab = Activator.CreateInstance<T>();
        tab.TAG = _tagName;
        tab.DisplayName = _displayName;
        tab.BaseImagePath = _baseImagePath;
        tab.BaseImageName = _baseImageName;
        tab.TabOutterImageVisible = _tabOutterImageVisible;
        tab.GroupBoxDisplayName = _groupBoxDisplayName;
        // Called once the builder's image folder and base name are in place.
        tab.SetDefaultImages();
        // A null data context leaves Data as T's constructor set it.
        if (_dataContext != null) tab.Data = _dataContext;
        return tab;
    }
}
