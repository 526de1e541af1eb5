/*
 * Builds the settings tree for a configuration window, with one set of nodes and tabs for a part
 * configuration and another for a sheathing configuration. The constructor stores the
 * configuration and subscribes to its property changes. It then builds the nodes, choosing the
 * branch by the configuration's runtime type. Each branch fills TreeNodes, binds every tab and
 * node to a sub-object of the configuration through Data, and picks tree images from the global
 * frame host type and the steel-tool flag. Later VisibilityChanged events from the configuration
 * show or hide nodes and tabs. Every property change re-runs SettingsChanged, which calls
 * RefreshTabImages on any tab that declares it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using PelviVan.Repository.Configuration;
using PelviVan.Utilities.ErrorLogUtils;
using PelviVan.Wpf.Extensions.ObservableCollections;
using Ac.Mui;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using PelviVan.SplitExtentions;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using FrameHostType = PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.FrameHostType;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Window view model for editing a configuration of type T. T must be a reference type with a
    /// parameterless constructor that implements both XML configuration interfaces. Only a
    /// PartConfigurationVM or a SheathingConfigurationVM instance gets tree nodes from this class;
    /// any other value, including null, leaves the switch in InitTabs without adding nodes.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration,IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// The same instance goes to the base class and is kept in EffectiveConfigurationVm. The
        /// subscription is made before InitTabs, and InitTabs ends with a direct SettingsChanged
        /// call, so tab images are refreshed once at start and again on every later property
        /// change.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm=null) : base(effectiveConfigurationVm)
        {
            EffectiveConfigurationVm = effectiveConfigurationVm;
            // The pattern match skips the subscription when the configuration does not implement
            // INotifyPropertyChanged, or when it is null. In that case tab images are refreshed
            // only by the call at the end of InitTabs.
            if (EffectiveConfigurationVm is INotifyPropertyChanged iNotifyPropertyChanged) iNotifyPropertyChanged.PropertyChanged += SettingsChanged;
            InitTabs();
        }

        /// <summary>
        /// Read-only after construction. SettingsChanged passes this same object to every
        /// RefreshTabImages call, and InitTabs switches on its runtime type.
        /// </summary>
        public T EffectiveConfigurationVm { get; }

        /// <summary>
        /// Pack URI of the folder holding tree-node images for the part branch, inside the
        /// NonSheathingParts resources. It is evaluated on each read, so it follows the global host
        /// type and steel flag as they are when a node is built. A file name is appended to it, so
        /// it ends with a backslash.
        /// </summary>
        private static string TreeImagesBasePathPartConf
        {
            get
            {
                // Any host type other than WallFrame, including FloorFrame and RoofFrame, uses the
                // ImagesFloorMetal or ImagesFloorWood folder. For example, a wood roof frame
                // resolves to the ImagesFloorWood\Tree folder, and a wood wall frame resolves to
                // Images\Tree.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                {
                    return GLOBAL_STATE.IsSteelTool() ? "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal\\Tree\\"
                        : "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood\\Tree\\";
                }
                return GLOBAL_STATE.IsSteelTool() ? "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM\\Tree\\"
                    : "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tree\\";
            }
        }

        /// <summary>
        /// Same four-way choice as the part path, but rooted directly under
        /// PartConfiguration\Resources without the NonSheathingParts level. Only the sheathing
        /// branch uses it.
        /// </summary>
        private static string TreeImagesBasePathSheathingConf
        {
            get
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                {
                    return GLOBAL_STATE.IsSteelTool() ? "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal\\Tree\\"
                        : "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood\\Tree\\";
                }
                return GLOBAL_STATE.IsSteelTool() ? "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM\\Tree\\"
                             : "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";
            }
        }
        

        /// <summary>
        /// tabOrTreeIsVisible starts true and is cleared only for non-wall hosts when OPEN_ALL_TREE
        /// is off. Both branches use it to gate the L, V and T connection nodes and the start/end
        /// connection tabs. Any exception is logged and not rethrown, so a failure partway through
        /// leaves TreeNodes holding only the nodes added before the throw.
        /// </summary>
        private void InitTabs()
        {
            var tabOrTreeIsVisible = true;
            try
            {
                // Example: FloorFrame with OPEN_ALL_TREE false gives false, which hides those
                // connection nodes. WallFrame gives true whatever OPEN_ALL_TREE holds.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame && !GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    tabOrTreeIsVisible = false;
                }

                // A type pattern switch with no default case: any other type or null runs neither
                // branch, but SettingsChanged below still runs over whatever TreeNodes already
                // contains.
                switch (EffectiveConfigurationVm)
                {
                    case PartConfigurationVM partConfigurationVm:
                        InitTabsPartConfiguration(partConfigurationVm, tabOrTreeIsVisible);
                        break;
                    case SheathingConfigurationVM sheathingConfigVm:
                        InitTabsSheathingConfiguration(sheathingConfigVm, tabOrTreeIsVisible);
                        break;
                }
                // Runs only after all nodes and tabs exist, so the first RefreshTabImages pass
                // reaches every tab that was just built. The null sender and args are not read by
                // SettingsChanged.
                SettingsChanged(null, null);

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the constructor completes and the
                // window opens with a partial or empty tree.
                ErrorLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Builds ten nodes in a fixed order: dimensions, layout, division profile, mark, opening,
        /// L, V, end connection, T and CNC nailing. Most tabs are
        /// GenericMouseMoveChangeImageTabProviderBase instances pointed at folders under
        /// NonSheathingParts\Images\Tabs. The handler attached at the end captures the local nodes
        /// and tabs, so it can change their visibility later without looking them up.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
        {
            // Called before any tab binds to the configuration's settings objects. The
            // VisibilityChanged handler is attached only at the end of this method, so any event
            // raised during this call is not handled here.
            partConfigurationVm.InitDisplayAttributes();
            // The generic tab takes a string key, a localized caption, the pack URI of an image
            // folder ending in a backslash, and a second string key. Its Data is the same
            // SheatingDimensionSettings object that the node below also holds, so both refer to
            // one settings instance.
            var partDimensionsTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1", Ac.Mui.Localization.GetString("globalCaptionPartDimensions"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheatingDimensions\\", "SheathingDimensionsTree_Tab1")
            {
                Data = partConfigurationVm.SheatingDimensionSettings
            };

            // Prefix for non-steel image file names. It stays empty for wall frames, which gives
            // names like "paneling dimensions.png". It becomes "floor " or "roof " for those
            // hosts, and the trailing space separates the prefix from the rest of the name.
            var fileName = ""; 
            if(GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
            {
                fileName = "floor ";
            }
            if(GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
            {
                fileName = "roof ";
            }

            var caption = Ac.Mui.Localization.GetString("globalCaptionPartDimensions");
            var partDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { partDimensionsTab };
            // Example: a wood FloorFrame gives the ImagesFloorWood\Tree folder followed by "floor
            // paneling dimensions.png". With the steel tool, fileName is ignored and the fixed
            // name "SheathingDimensionsTree.png" is used.
            var sheathingDimensions = new TreeViewNodeProvider(caption, partDimensionsTabs , "SheatingDimensions")
            {
             
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool()? "SheathingDimensionsTree.png" : $@"{fileName}paneling dimensions.png")}",
                Data = partConfigurationVm.SheatingDimensionSettings
            };
            TreeNodes.Add(sheathingDimensions);

            var layoutInnerTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer", FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\", "Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            
            var splitTab = new SplitSettingsTabProvider();
            // Only a null SplitS is replaced with a fresh SplitSettings; an existing one is kept.
            // This runs before the split tab receives its Data, so the tab never gets a
            // SplitSettings holder with a null SplitS.
            if (partConfigurationVm.SplitSettings.SplitS == null)
                partConfigurationVm.SplitSettings.SplitS = new SplitSettings();

            splitTab.Data = partConfigurationVm.SplitSettings;

            caption = Ac.Mui.Localization.GetString("globalCaptionPartLayout");
            var tabs = new ObservableCollectionEx<ITreeViewTabProvider>() { layoutInnerTab, splitTab };
            // The layout node carries two tabs: the generic layout tab and the split tab. Its Data
            // is the layout settings, while the split tab edits the separate SplitSettings object.
            var layoutNode = new TreeViewNodeProvider(caption, tabs, "SheathingLayout")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}paneling layout.png" )}",
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            TreeNodes.Add(layoutNode);

            //divsion profile
            var divisionTab = new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab", FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\", "Sheathing_LayoutTree_Tab1")
            {
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            // The division profile tab above uses the same image folder and fourth key as the
            // layout tab. Both the tab and this node hold SheatingLayoutSettings, so the layout
            // and division profile nodes edit one shared settings object.
            caption = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {divisionTab};
            var divisionProfile = new TreeViewNodeProvider(caption, divisionProfileTabs, "DivisionProfile")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}paneling division profile.png" )}",
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfile);
            //Sheathing Mark
            var sheathingMarkTab = new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer", FramingLocalizationUtils.GetString("globalCaptionSheathingMark", ""), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Mark\\", "Sheathing_MarkTree_Tab1")
            {
                Data = partConfigurationVm.SheatingMarkSettings
            };
            // The mark tab and node both hold SheatingMarkSettings. As with the other steel-tool
            // division and mark images, the steel image reuses "SheathingLayoutTree.png".
            caption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var markTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {sheathingMarkTab};
            var markNode = new TreeViewNodeProvider(caption, markTabs, "SheathingMark")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}paneling mark settings.png" )}",
                Data = partConfigurationVm.SheatingMarkSettings
            };
            TreeNodes.Add(markNode);


            //add opening
            var additionalOpeningTab = new GenericMouseMoveChangeImageTabProviderBase("AdditionalOpeningOffsetTabTabSingleLayer", FramingLocalizationUtils.GetString("globalCaptionOpening", ""), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Opening\\", "Sheathing_OpeningTree_Tab1")
            {
                Data = partConfigurationVm.OpeningsSettings
            };
            // Opening tab and node share OpeningsSettings. The non-steel image becomes, for a
            // roof, "roof paneling opening.png" under the part image folder.
            caption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var openingTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {additionalOpeningTab};
            var additionalOpeningOffsets = new TreeViewNodeProvider(caption, openingTabs, "Opening")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : $@"{fileName}paneling opening.png" )}",
                Data = partConfigurationVm.OpeningsSettings
            };
            TreeNodes.Add(additionalOpeningOffsets);

            //L
            var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionOuterCorner"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\", "LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.LConnectionSettings.OuterCorner
            };

            // The inner-corner tab reuses the same first string key as the outer-corner tab but
            // has a different image folder and fourth key. Each tab is bound to its own corner
            // object inside LConnectionSettings.
            var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\", "LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.LConnectionSettings.InnerCorner
            };
            caption = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // The inner-corner tab is listed before the outer-corner tab, the reverse of the order
            // they were created.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {lInnerCornerTab, lOuterCornerTab};
            // Starts hidden when tabOrTreeIsVisible is false. The VisibilityChanged handler keeps
            // that gate by ANDing it with the L flag from the settings.
            var lConnectionNode = new TreeViewNodeProvider(caption, lConnectionTabs, "LOutterCornerInner")
            {
             
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : $@"{fileName}paneling L connection.png" )}",
                Data = partConfigurationVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionNode);

            //V
            var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",Ac.Mui.Localization.GetString("globalCaptionOuterCorner") ,
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\", "LConnectionTree_Tab1")
            {
                Data = partConfigurationVm.VConnectionSettings.OuterCorner
            };

            // V connection tabs follow the L pattern, with folders under Tabs\V. They reuse the L
            // fourth keys "LConnectionTree_Tab1" and "_Tab2".
            var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer", 
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\", "LConnectionTree_Tab2")
            {
                Data = partConfigurationVm.VConnectionSettings.InnerCorner
            };
            caption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {vInnerCornerTab, vOuterCornerTab};
            // The node key "LOutterCornerInner" is the same string the L node uses. Data is
            // VConnectionSettings, and initial visibility follows the same host gate as L.
            var vConnectionNode = new TreeViewNodeProvider(caption, vConnectionTabs , "LOutterCornerInner")
            {
             
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : $@"{fileName}paneling V connection.png" )}",
                Data = partConfigurationVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionNode);

            //end connetion
            var freeStartEndInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionStartEndConnection"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\", "EndConnectionTree_Tab1")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };
            
            // This tab and the one below have no initial IsVisible setting, unlike the start/end
            // tab above, which starts hidden under the host gate.
            var totallyFreeStartTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer", FramingLocalizationUtils.GetString("globalCaptionFreeEndStart", ""), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\", "EndConnectionTree_Tab3")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
            };
            

            var totallyFreeEndTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionFreeEndEnd"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\", "EndConnectionTree_Tab4")
            {
                Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings,
            };
            
            caption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // Three tabs in the end connection node: start/end, free start and free end. The node
            // itself is not gated by tabOrTreeIsVisible, either here or in the handler; only its
            // start/end tab is.
            var freeConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {freeStartEndInnerTab, totallyFreeStartTab, totallyFreeEndTab};
            var freeConnectionNode = new TreeViewNodeProvider(caption, freeConnectionTabs , "FConnection")
            {
              
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : $@"{fileName}paneling end connection.png")}",
                Data = partConfigurationVm.FreeEndConnectionSettings
            };
            
            TreeNodes.Add(freeConnectionNode);

            //t
            var tConnectionTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionTConnection"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\T\\", "TConnectionTree_Tab1")
            {
                Data = partConfigurationVm.TConnectionSettings
            };
            caption = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {tConnectionTab};
            // Single-tab node bound to TConnectionSettings. Like L and V, it starts hidden for
            // non-wall hosts unless OPEN_ALL_TREE is on.
            var tConnectionNode = new TreeViewNodeProvider(caption, tConnectionTabs, "TConnection")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : $@"{fileName}paneling T connection.png")}",
                Data = partConfigurationVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionNode);


            //cnc nailnig
            var tabCncNailing = new CncNailingTab { DisplayName = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing"), Data = partConfigurationVm.CncNailingSettings };
            // The CNC nailing tab binds to CncNailingSettings, but the node below holds
            // SheatingLayoutSettings as Data and reuses the layout image name.
            caption = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            var cncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {tabCncNailing};
            // Shown only when OPEN_ALL_TREE is set. The VisibilityChanged handler never touches
            // this node, so it keeps this initial value.
            var cncNailingNode = new TreeViewNodeProvider(caption, cncNailingTabs, "SheathingCncNailing")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}paneling layout.png")}",
                Data = partConfigurationVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingNode);

            // Runs once over the nodes present at this point, after all ten are added. A node
            // added to TreeNodes later would not get this call from here.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());
            // Recomputes visibility from the event's VisibilitySettings each time the event fires.
            // Until the first event, nodes and tabs keep the initial values set above.
            partConfigurationVm.VisibilityChanged += (sender, args) =>
            {
                var settings = args.VisibilitySettings;
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;
                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;
                divisionProfile.IsVisible = settings.IsDivisionProfileVisible;
                markNode.IsVisible = settings.IsMarkSettingsVisible;
                additionalOpeningOffsets.IsVisible = settings.IsOpeningVisible;
                // Example: on a FloorFrame with OPEN_ALL_TREE off, isVisibleTreeOrTab is false, so
                // the L node stays hidden even when IsLConnectionVisible is true. The corner tabs
                // inside it are set from their own flags alone.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                lOuterCornerTab.IsVisible = settings.IsLConnectionOuterCornerVisible;
                lInnerCornerTab.IsVisible = settings.IsLConnectionInnerCornerVisible;
                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                vOuterCornerTab.IsVisible = settings.IsVConnectionOuterCornerVisible;
                vInnerCornerTab.IsVisible = settings.IsVConnectionInnerCornerVisible;
                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;
                freeConnectionNode.IsVisible =  settings.IsEndConnectionVisible;
                // Only the start/end tab of the end connection node carries the host gate. The
                // node and the two free-end tabs follow their own settings flags alone.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible;
                totallyFreeStartTab.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTab.IsVisible = settings.IsFreeEndConnectionVisible;
            };
        }

        /// <summary>
        /// Builds ten nodes, in the same order and with the same keys as the part branch, but with
        /// separate inner and outer sheathing tabs, mostly dedicated tab types. Images come from
        /// TreeImagesBasePathSheathingConf and use "sheathing" instead of "paneling" in the
        /// non-steel file names. The closing handler also ANDs most tab visibilities with the inner
        /// or outer sheathing flag.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
        {
            //inits parameters
            sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);
            // The boolean arguments differ per settings object as written: false for dimensions
            // and L, true for V, and none for the rest. All eight calls run before any tab takes
            // these objects as Data.
            sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);
            sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();
            sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();
            // Same prefix rule as in the part branch. For example, a wood FloorFrame yields "floor
            // sheathing layout.png" under ImagesFloorWood\Tree.
            var fileName = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
            {
                fileName = "floor ";
            }

            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
            {
                fileName = "roof ";
            }

            #region Sheathing Dimensions
            // Unlike the part branch, the dimensions tab is kept in a local that the visibility
            // handler sets, so it follows IsSheathingDimensionsVisible together with its node.
            var sheathingTabProvider = new SheatingDimensionsTabProvider
            {
                Data = sheathingConfigVm.SheatingDimensionSettings
            };

            var caption = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            var tabs = new ObservableCollectionEx<ITreeViewTabProvider>() { sheathingTabProvider };
            var sheathingDimensions = new TreeViewNodeProvider(caption, tabs , "SheatingDimensions")
            {
              
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : $@"{fileName}sheathing dimensions.png" )}",
                Data = sheathingConfigVm.SheatingDimensionSettings
            };
            TreeNodes.Add(sheathingDimensions);
            #endregion

            #region Sheathing Layout
            // The four layout and division profile tabs are created together. Each inner tab is
            // bound to InnerSheathing and each outer tab to OuterSheathing of the same
            // SheatingLayoutSettings, so a layout tab and its division profile tab edit the same
            // object.
            var layoutInnerTabProvider = new SheatingLayoutInnerTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };

            var layoutOuterTabProvider = new SheatingLayoutOuterTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };

            var divisionProfileInnerTabProvider = new DivisionProfileInnerTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing
            };

            var divisionProfileOuterTabProvider = new DivisionProfileOuterTabProvider
            {
                Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing
            };

            caption = Ac.Mui.Localization.GetString("globalCaptionSheathingLayout");
            tabs = new ObservableCollectionEx<ITreeViewTabProvider>() { layoutInnerTabProvider, layoutOuterTabProvider };
            // The tabs variable is reused from the dimensions node. It gets a new collection here,
            // so the dimensions node keeps its own.
            var layoutNode = new TreeViewNodeProvider(caption, tabs , "SheathingLayout")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}sheathing layout.png" ) }",
                Data = sheathingConfigVm.SheatingLayoutSettings
            };

            TreeNodes.Add(layoutNode);

            caption = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var divisionProfileTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { divisionProfileInnerTabProvider, divisionProfileOuterTabProvider };
            // Shares SheatingLayoutSettings with the layout node as Data. It is built only after
            // the layout node is added, so it comes second in the tree.
            var divisionProfileNode = new TreeViewNodeProvider(caption, divisionProfileTabs, "DivisionProfile")
            {
              
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}sheathing division profile.png")}",
                Data = sheathingConfigVm.SheatingLayoutSettings
            };

            TreeNodes.Add(divisionProfileNode);
            #endregion

            #region Sheathing Mark
            // Mark tabs are split by side in the same way, bound to InnerSheathing and
            // OuterSheathing of SheatingMarkSettings.
            var markInnerTab = new SheatingMarkInnerTabProvider
            {
                Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing
            };

            var markOuterTab = new SheatingMarkOuterTabProvider
            {
                Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing
            };

            caption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var markTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { markInnerTab, markOuterTab };
            var markNode = new TreeViewNodeProvider(caption, markTabs, "SheathingMark")
            {
              
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}sheathing mark settings.png")}",
                Data = sheathingConfigVm.SheatingMarkSettings
            };

            TreeNodes.Add(markNode);
            #endregion

            #region Additional Opening Offset
            // Opening tabs bind to the inner and outer parts of AdditionalOpeningOffsets, which is
            // also the node's Data.
            var openingOffsetInner = new AdditionalOpeningOffsetInnerTabProvider
            {
                Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing
            };

            var openingOffsetOuter = new AdditionalOpeningOffsetOutterTabProvider
            {
                Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing
            };

            caption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var openingTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { openingOffsetInner, openingOffsetOuter };
            var additionalOpeningOffsets = new TreeViewNodeProvider(caption, openingTabs, "Opening")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : $@"{fileName}sheathing opening.png" ) }",
                Data = sheathingConfigVm.AdditionalOpeningOffsets
            };

            TreeNodes.Add(additionalOpeningOffsets);
            #endregion

            #region L
            // Four L tabs, one for each corner and sheathing side, each bound to its own settings
            // object inside LConnectionSettings.
            var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings
            };

            var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings
            };

            var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings
            };

            var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider
            {
                Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings
            };

            // This tab is bound to the T connection settings and is placed only in the T node
            // below.
            var tConnectionTab = new ConnectionTabProvider
            {
                Data = sheathingConfigVm.TConnectionSettings.Settings
            };

            caption = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // Order in the collection: both inner-sheathing tabs first (outer corner, then inner
            // corner), then both outer-sheathing tabs.
            var lConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { lOuterCornerInnerTab, lInnerCornerInnerTab, lOuterCornerOuterTab, lInnerCornerOuterTab };
            var lConnectionNode = new TreeViewNodeProvider(caption, lConnectionTabs , "LOutterCornerInner")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : $@"{fileName}sheathing L connection.png")}",
                Data = sheathingConfigVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };

            TreeNodes.Add(lConnectionNode);
            #endregion

            #region V
            // V tabs use generic providers pointed at Resources\Images\Tabs\V, not the
            // NonSheathingParts folders. Each has its own caption key and fourth key, from Tab1 to
            // Tab4.
            var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\", "LConnectionTree_Tab1")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings
            };
            
            var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\", "LConnectionTree_Tab3")
            {
                Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings
            };
            
            var vInnerConerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\", "LConnectionTree_Tab4")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings
            };
            
            var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"), 
                "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\", "LConnectionTree_Tab2")
            {
                Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings
            };
            
            caption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            // Same side-first order as the L node: inner-sheathing tabs first, then
            // outer-sheathing tabs.
            var vConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { vOuterCornerInnerTab, vInnerCornerInnerTab, vOuterCornerOuterTab, vInnerConerOuterTab};
            var vConnectionNode = new TreeViewNodeProvider(caption, vConnectionTabs , "LOutterCornerInner")
            {
               
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool()? "VConnectionTree.png" : $@"{fileName}sheathing V connection.png")}",
                Data = sheathingConfigVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };

            TreeNodes.Add(vConnectionNode);
            #endregion

            #region F

            // Both start/end tabs start hidden under the host gate. The two free-end tabs below
            // have no initial IsVisible setting.
            var freeStartEndInnerTab = new FreeStartEndInner
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };

            var freeStartEndOuterTab = new FreeStartEndOuter
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings,
                IsVisible = isVisibleTreeOrTab
            };

            var totallyFreeStartTabProvider = new FreeEndStartTabProvider
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings
            };

            var totallyFreeEndTabProvider = new FreeEndEndTabProvider
            {
                Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings
            };

            caption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // Four tabs: start/end inner, start/end outer, free start and free end. The node is
            // not gated by isVisibleTreeOrTab.
            var freeConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { freeStartEndInnerTab, freeStartEndOuterTab, totallyFreeStartTabProvider, totallyFreeEndTabProvider };
            var freeConnectionNode = new TreeViewNodeProvider(caption, freeConnectionTabs , "FConnection")
            {
             
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : $@"{fileName}sheathing end connection.png" )}",
                Data = sheathingConfigVm.FreeEndConnectionSettings
            };

            TreeNodes.Add(freeConnectionNode);


            #endregion

            #region T
            caption = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var tConnectionTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { tConnectionTab };
            // The only tab here is the ConnectionTabProvider built in the L region. The visibility
            // handler sets the node's visibility but never this tab's.
            var tConnectionNode = new TreeViewNodeProvider(caption, tConnectionTabs, "TConnection")
            {
              
                ImageResourceName = $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : $@"{fileName}sheathing T connection.png")}",
                Data = sheathingConfigVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };

            TreeNodes.Add(tConnectionNode);
            #endregion
                 
            //cnc nailnig
            var tabCncNailing = new CncNailingTab { Data = sheathingConfigVm.CncNailingSettings }; 
            // Unlike the part branch, no DisplayName is set on this tab, and the caption key is
            // the sheathing one. The node again holds SheatingLayoutSettings as Data and is
            // visible only under OPEN_ALL_TREE.
            caption = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            var cncNailingTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {tabCncNailing};
            var cncNailingNode = new TreeViewNodeProvider(caption, cncNailingTabs, "SheathingCncNailing")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $@"{fileName}sheathing layout.png")}",
                Data = sheathingConfigVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingNode);


            #region visibility
            // Runs after all ten nodes are added, as in the part branch.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());
            // The handler ANDs side flags with feature flags. Example: with
            // IsOuterSheathingVisible false and IsLConnectionOuterCornerVisible true, the
            // outer-corner inner tab follows IsInnerSheathingVisible, while the outer-corner outer
            // tab is hidden.
            sheathingConfigVm.VisibilityChanged += (sender, args) =>
            {
                var settings = args.VisibilitySettings;
                sheathingTabProvider.IsVisible = settings.IsSheathingDimensionsVisible;
                sheathingDimensions.IsVisible = settings.IsSheathingDimensionsVisible;
                layoutNode.IsVisible = settings.IsSheathingLayoutVisible;
                layoutInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                layoutOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;
                divisionProfileNode.IsVisible = settings.IsDivisionProfileVisible;
                divisionProfileInnerTabProvider.IsVisible = settings.IsInnerSheathingVisible;
                divisionProfileOuterTabProvider.IsVisible = settings.IsOuterSheathingVisible;
                markNode.IsVisible = settings.IsMarkSettingsVisible;
                markInnerTab.IsVisible = settings.IsInnerSheathingVisible;
                markOuterTab.IsVisible = settings.IsOuterSheathingVisible;
                additionalOpeningOffsets.IsVisible = settings.IsOpeningVisible;
                openingOffsetInner.IsVisible = settings.IsInnerSheathingVisible;
                openingOffsetOuter.IsVisible = settings.IsOuterSheathingVisible;
                // The L, V and T nodes, and both start/end tabs, keep the host gate. The other
                // nodes depend only on their settings flags.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsLConnectionVisible;
                lOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsLConnectionInnerCornerVisible;
                lOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionOuterCornerVisible;
                lInnerCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsLConnectionInnerCornerVisible;
                vConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsVConnectionVisible;
                vOuterCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerCornerInnerTab.IsVisible = settings.IsInnerSheathingVisible && settings.IsVConnectionInnerCornerVisible;
                vOuterCornerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionOuterCornerVisible;
                vInnerConerOuterTab.IsVisible = settings.IsOuterSheathingVisible && settings.IsVConnectionInnerCornerVisible;
                freeConnectionNode.IsVisible = settings.IsEndConnectionVisible;
                // Three conditions must all hold. For example, a wall frame with start/end visible
                // but inner sheathing hidden shows the outer start/end tab and hides the inner
                // one.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab &&  settings.IsStartEndConnectionVisible && settings.IsInnerSheathingVisible;
                freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && settings.IsStartEndConnectionVisible && settings.IsOuterSheathingVisible;
                totallyFreeStartTabProvider.IsVisible = settings.IsFreeStartConnectionVisible;
                totallyFreeEndTabProvider.IsVisible = settings.IsFreeEndConnectionVisible;
                tConnectionNode.IsVisible = isVisibleTreeOrTab && settings.IsTConnectionVisible;
            };
            #endregion
        }

        /// <summary>
        /// Refreshes tab images across the whole tree. The sender and args are not read, so the
        /// direct call with nulls from InitTabs behaves like a real property change. Both catch
        /// blocks swallow exceptions, so this never throws back into the configuration's
        /// PropertyChanged raise.
        /// </summary>
        private void SettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {

                // Walks every node's TabsProvider each time, so the cost grows with the number of
                // tabs and one property change refreshes all of them.
                foreach (var treeViewNodeProvider in TreeNodes)
                {
                    foreach (var tab in treeViewNodeProvider.TabsProvider)
                    {
                        try
                        {
                            // The method is looked up by name through reflection, so a tab opts in
                            // just by declaring a public RefreshTabImages that takes a part or
                            // sheathing configuration. Tabs without one are skipped, because
                            // GetMethod returns null.
                            var m = tab.GetType().GetMethod("RefreshTabImages");
                            if (m != null)
                            {
                                // Only the first parameter's type is checked. A RefreshTabImages
                                // with no parameters throws on index 0. That exception, like any
                                // other from lookup or Invoke, is caught by the inner catch, and
                                // the loop moves on to the next tab.
                                if (m.GetParameters()[0].ParameterType == typeof(PartConfigurationVM) || m.GetParameters()[0].ParameterType == typeof(SheathingConfigurationVM))
                                {
                                    // The argument is EffectiveConfigurationVm whichever of the
                                    // two accepted types the parameter declares, so a tab receives
                                    // the window's single configuration object.
                                    m.Invoke(tab, new object[] { EffectiveConfigurationVm });
                                }
                            }
                        }
                        catch { }
                        
                    }
                }
            }
            catch
            {

            } 
        }
    }
}
