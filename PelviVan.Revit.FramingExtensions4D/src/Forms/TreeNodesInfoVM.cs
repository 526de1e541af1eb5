/*
 * Holds one TreeNodeInfoVM per tab of a framing settings tree (caption, icon pack URI, preview
 * image name, visibility) and pushes those values onto a live collection of tabs. Static factories
 * start from a fresh set of wall-host nodes and overwrite them in place for one host type and
 * configuration type. Siding builds on log info, and vertical siding and batten build on siding,
 * so each later factory only overrides what differs. The host-type constructor copies node
 * references from the floor or roof factory through SetTo, so two view models then share the same
 * node objects. The tab SetTo matches tabs by literal TAG strings, SetTabNames renames rule
 * providers inside tabs through GetTabName, and GetPreviewImage derives a preview name from Ct,
 * Ft, a tab tag and a stud type.
 */
using Autodesk.Revit.DB.Structure;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Wpf.Extensions.ObservableCollections;
using System;
using System.Linq;
using System.Text;

namespace PelviVan.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The field initialisers run before any constructor body, so each instance starts with its own
    /// new wall-host nodes. Every factory in this class edits those node objects directly rather
    /// than creating replacements.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Returns the type-specific caption for a tab and falls back to defaultValue when the stud
        /// type is INVALID, the lookup gives a null or blank name, or the lookup throws.
        /// </summary>
        private string GetTabName(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue,
                       StudType st, StructuralMaterialType mt)
        {
            // Everything that can throw sits inside this try, including the stud-type lookup. Any
            // exception therefore ends at the fallback return below instead of reaching
            // SetTabNames.
            try
            {
                // INVALID has no per-type caption, so the lookup is skipped and the group name is
                // used.
                if (st != StudType.INVALID)
                {
                    // The lookup takes the stud type, the configuration type passed in as ct, the
                    // material and the tab tag. In SetTabNames, ct is always the instance's Ct
                    // property, so Ct must be set before renaming.
                    var realName = st.GetEnumName(ct, mt, tabTag);
                    // An empty or whitespace-only result counts as no caption, so the group name
                    // fallback is used rather than a blank label.
                    if (!string.IsNullOrWhiteSpace(realName))
                    {
                        return realName;
                    }
                }
            }
            catch { }

            // SetTabNames always passes the provider's GroupName here, so that group name is what
            // the tab shows when no type-specific caption is found.
            return defaultValue;
        }

        /// <summary>
        /// Rewrites DisplayName on every rule provider under each tab, using the configuration type
        /// Ct and the material mt. Null collections, null providers and exceptions on one tab are
        /// skipped, so the remaining tabs are still renamed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            // This outer try only guards the loop setup. Each tab has its own try below.
            try
            {
                // A null collection is not an error, and the method simply returns without
                // renaming anything.
                if (treeTabs != null)
                {
                    // Tabs are processed in collection order. A rename on one tab never depends on
                    // another tab.
                    foreach (var parameter in treeTabs)
                    {
                        // This per-tab try means an exception thrown while renaming one tab
                        // abandons only the rest of that tab. The loop then continues with the
                        // next tab.
                        try
                        {
                            // The null-conditional check covers both a null tab entry and a tab
                            // whose provider list is null.
                            if (parameter?.RuleParamProvider != null)
                            {
                                // TAG comparisons in this method use C# string equality, which is
                                // ordinal and case-sensitive. A tab tagged "detailsonstud" would
                                // therefore not be skipped.
                                var tabName = parameter.TAG;


                                // These tabs keep the provider names they already have. None of
                                // their providers is renamed here, nested ones included.
                                if (tabName == "DetailsOnHorElements" || tabName == "VerHoleElements" || tabName == "DetailsOnStud"
                                    || tabName == "AdditionalDetails" || tabName == "HorAdditionalElements")
                                {
                                    // continue moves on to the next tab, so no provider of these
                                    // five tabs is touched, including their nested providers.
                                    continue;
                                }
                                // Providers are visited in list order, and each is renamed in
                                // place through its DisplayName setter.
                                foreach (var provider in parameter.RuleParamProvider)
                                {
                                    // CustomDisplayName holds a user-entered name and is never
                                    // overwritten.
                                    if (provider.TAG == "CustomDisplayName")
                                    {
                                        // This continue also skips the double-tab walk further
                                        // down, so a CustomDisplayName provider's nested providers
                                        // are never renamed either.
                                        continue;
                                    }
                                    else if (provider.TAG != "CustomHeaderSill" && provider.TAG != "JoinedOpeningBottomTrimmer"
                                        && provider.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // Nogging providers get a Roman-numeral suffix from their
                                        // Index. The helper's name says the first index gets no
                                        // suffix, so the first nogging reads as the plain caption.
                                        if (provider is NoggingInfoVM nv)
                                        {
                                            // The tab's own TAG is not passed here. The provider's
                                            // TAG, GroupName and StudsType drive the lookup, so
                                            // two providers in one tab can get different captions.
                                            var defaultName = GetTabName(Ct, provider.TAG, provider.GroupName,
                                                provider.StudsType, mt);

                                            // The suffix is appended to the type caption. For
                                            // example, caption "Nogging" plus suffix "II" gives
                                            // "NoggingII".
                                            provider.DisplayName = defaultName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nv.Index);
                                        }
                                        else if (provider is NoggingBlockVm nb)
                                        {
                                            var defaultName = GetTabName(Ct, provider.TAG, provider.GroupName,
                                                provider.StudsType, mt);

                                            // GetIndexString is appended with no separator, just
                                            // as the Roman numeral is for NoggingInfoVM.
                                            provider.DisplayName = defaultName + nb.GetIndexString();
                                        }
                                        else
                                        {
                                            // This branch is reached by every provider whose TAG
                                            // is not one of the three excluded just above. Those
                                            // three keep their DisplayName but, unlike
                                            // CustomDisplayName, still reach the nested walk
                                            // below.
                                            provider.DisplayName = GetTabName(Ct, provider.TAG, provider.GroupName,
                                                provider.StudsType, mt);
                                        }
                                    }
                                    
                                    // Double-tab opening providers hold further providers inside
                                    // their rule values. These are renamed with the same suffix
                                    // rules, but only CustomHeaderSill and CustomDisplayName are
                                    // excluded at this level.
                                    if (provider is DoubleTabOpeningRuleParameterProviderBase dp)
                                    {
                                        // The try wraps the whole nested walk. An exception on one
                                        // rule value stops the remaining values of this provider,
                                        // but the outer loop goes on with the next provider.
                                        try
                                        {
                                            // Each rule parameter is checked by the runtime type
                                            // of its ValueObject. The pattern match below is false
                                            // for null, so null values are passed over.
                                            foreach (var value in dp.RuleParameters)
                                            {
                                                // Only values that are collections of providers are
                                                // walked. Scalar rule values are left alone.
                                                if (value.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> list)
                                                {
                                                    // Nested providers are renamed with the same
                                                    // GetTabName fallback to their own GroupName. The
                                                    // material and Ct are the same as at the top level.
                                                    foreach (var valueProvider in list)
                                                    {
                                                        // Null entries in the nested list are passed over
                                                        // without error.
                                                        if (valueProvider != null && valueProvider.TAG != "CustomHeaderSill" && valueProvider.TAG != "CustomDisplayName")
                                                        {
                                                            // The caption is computed once before the type
                                                            // checks, so all three branches below share the same
                                                            // base caption.
                                                            var defaultName = GetTabName(Ct, valueProvider.TAG, valueProvider.GroupName,
                                                                valueProvider.StudsType, mt);

                                                            // This uses the same Roman-numeral suffix as a
                                                            // top-level nogging provider. A nested nogging with
                                                            // the same caption and index ends up with the same
                                                            // DisplayName as a top-level one.
                                                            if (valueProvider is NoggingInfoVM nv)
                                                            {
                                                                valueProvider.DisplayName = defaultName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nv.Index);
                                                            }
                                                            else if (valueProvider is NoggingBlockVm nb)
                                                            {
                                                                valueProvider.DisplayName = defaultName + nb.GetIndexString();
                                                            }
                                                            else
                                                            {
                                                                // Nested providers other than nogging types get the
                                                                // bare caption with no suffix.
                                                                valueProvider.DisplayName = defaultName;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        #region Constructor
        /// <summary>
        /// Host type defaults to FloorFrame until a constructor or factory assigns it.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// The host type is read by GetPreviewImage to choose the "Floor" prefix for Wood. The
        /// factories set it, and SetTo copies it to the target.
        /// </summary>
        public Classes.DataClasses.FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }
        /// <summary>
        /// This field has no initialiser, so it holds the enum's default value until a factory or
        /// SetTo assigns it. The wall-host constructor path never assigns it.
        /// </summary>
        Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct;
        /// <summary>
        /// Read by SetTabNames, through GetTabName, and by GetPreviewImage. For FloorFrame and
        /// RoofFrame hosts the constructor gets it as Wood through SetTo.
        /// </summary>
        public Classes.DataClasses.DefaultConfig.Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// Each node property is a plain reference swap. After SetTo copies references, edits
        /// through either owner change the same TreeNodeInfoVM.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        /// <summary>
        /// The constructor writes the steel and host icons to the backing field _nogging. This
        /// property returns the same object, so those edits show here.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        /// <summary>
        /// This node carries the TAG "Nogging", not "Nogging2". The tab SetTo still routes it to
        /// the "Nogging2" and "Bridging2" tabs by literal strings.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        /// <summary>
        /// Matched to the "VerticalNogging" tab. Several factories use this node for vertical
        /// siding or longitudinal flooring captions.
        /// </summary>
        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }

        /// <summary>
        /// Pushed to the tab tagged "CutOpenings". On floor and roof hosts its caption comes from
        /// the floor service-hole key.
        /// </summary>
        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }

        /// <summary>
        /// SetTabNames leaves the providers of the tab with this TAG unrenamed, but its caption,
        /// icon and visibility still come from this node.
        /// </summary>
        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        /// <summary>
        /// SetTo sends this node to the tab tagged "VerHoleElements". That tab is one of the five
        /// whose providers SetTabNames skips.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        /// <summary>
        /// In the default set, this node shares its icon with the vertical-holes node and its
        /// preview name with the horizontal-details node.
        /// </summary>
        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }

        /// <summary>
        /// SetTabNames skips the providers of the tab tagged "DetailsOnHorElements". This node
        /// still sets that tab's caption and icon.
        /// </summary>
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        /// <summary>
        /// Floor and roof factories set its caption from the same localisation key the field
        /// initialiser already uses.
        /// </summary>
        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }

        /// <summary>
        /// Brace is the one framing node whose preview name the floor and roof factories leave
        /// unprefixed.
        /// </summary>
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Calls the parameterless constructor first, so captions and default nodes exist before
        /// the host-specific set replaces them.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Ft is set before the switch. For FloorFrame and RoofFrame, SetTo then overwrites it
            // with the factory's value, which is the same host type.
            Ft = ft;
            // Only the two explicit host cases replace the nodes. Every other host value falls to
            // the default and keeps the field-initialiser nodes, as WallFrame does.
            switch (ft)
            {
                // GetFloorInfo builds a separate instance with the parameterless constructor. This
                // avoids calling this constructor again.
                case FrameHostType.FloorFrame:
                    // SetTo assigns node references, so this instance ends up sharing the node
                    // objects built inside GetFloorInfo rather than keeping its own.
                    GetFloorInfo().SetTo(this);
                    // After SetTo, Ct on this instance is Wood, taken from the floor factory.
                    break;
                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds a roof instance in the same way and copies its nodes, Ct
                    // and Ft here. The nodes created by this instance's own field initialisers are
                    // then no longer referenced by it.
                    GetRoofInfo().SetTo(this);
                    break;
                case FrameHostType.WallFrame:
                // Wall hosts keep the default nodes built by the field initialisers.
                default:
                    // On this path Ct keeps its default value, because nothing here assigns it.
                    break;
            }

            // For steel, both nogging nodes switch to the bridging icon and the "Nogging" tag.
            // This runs after the host-specific nodes are in place, so it changes those nodes.
            if (mt == StructuralMaterialType.Steel)
            {
                // The icon is a WPF pack URI naming a resource compiled into the named assembly.
                // This shared Tree-folder bridging image is used for both nogging nodes.
                _nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                // After this line both nogging nodes carry the same TAG, whatever they held
                // before.
                _nogging.TAG = "Nogging";
                // This replaces any preview name from the floor or roof factory. For a steel
                // floor, "Nogging" first became "FloorNogging" in GetFloorInfo and now becomes
                // "Bridging".
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }

            // Runs last, so for floor and roof hosts these host-folder icons replace the steel
            // bridging icons set just above. Example: RoofFrame gives
            // "...\\Tree\\RoofFrame\\Noging.png".
            if (ft != FrameHostType.WallFrame)
            {
                // The enum member name is used directly as the icon folder. For example,
                // FloorFrame gives the folder "FloorFrame", the same folder GetFloorInfo uses.
                var resImageType = ft.ToString();
                // Only the icon changes here. The steel TAG and the "Bridging" preview set above
                // stay in place for floor and roof hosts.
                _nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + resImageType + "\\Noging.png";
                // The second nogging node takes the continuous-nogging image from the same host
                // folder. Example: FloorFrame gives "...\\Tree\\FloorFrame\\ContinuousNoging.png".
                _nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + resImageType + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Default wall-host nodes. The factories below overwrite icons, captions, preview names
        /// and visibility on these instances.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
                                                            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings",
                                                            "WallFrame");

        /// <summary>
        /// The literal caption "Wall Framing" is always replaced in the parameterless constructor.
        /// The arguments are caption, icon URI, TAG and preview name, in that order.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
                                                            "WallFraming", "OpeningFrame");

        /// <summary>
        /// The preview name "WindowFraming" is what the floor and roof factories prefix, for
        /// example giving "FloorWindowFraming".
        /// </summary>
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming",
            "WindowFraming");

        /// <summary>
        /// GetPreviewImage falls back to this node's preview name for door tags whose stud type has
        /// no own case.
        /// </summary>
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");

        /// <summary>
        /// GetPreviewImage returns this node's preview name when its tag and stud-type switch
        /// throws.
        /// </summary>
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png"
            , "OpeningFraming", "OpeningFrame");

        /// <summary>
        /// The literal "L Connection" caption is replaced by a localised one in the parameterless
        /// constructor.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection",
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

        /// <summary>
        /// The literal "T Connection" caption is replaced by a localised one in the parameterless
        /// constructor.
        /// </summary>
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection",
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

        /// <summary>
        /// The parameterless constructor replaces this caption with one from a different key,
        /// "globalCaptionFConnection".
        /// </summary>
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

        /// <summary>
        /// The parameterless constructor assigns this same localisation key again.
        /// </summary>
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

        /// <summary>
        /// Floor and roof factories replace this caption with the floor ridge caption and make the
        /// node visible.
        /// </summary>
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        /// <summary>
        /// "globalCaptionNogging1" and "globalCaptionNogging2" give the two nogging nodes separate
        /// default captions.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging", "Nogging");

        /// <summary>
        /// Nogging2 shares the "Nogging" tag with the first nogging node. Lookups by tag elsewhere
        /// use the tab TAG, not this value.
        /// </summary>
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging", "Bridging");

        /// <summary>
        /// From here on, every remaining node except the brace also carries the TAG "Nogging". Tab
        /// matching in SetTo does not read these values.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        /// <summary>
        /// The caption comes from the horizontal service-holes key. Floor and roof factories switch
        /// it to the floor variant of that key.
        /// </summary>
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        /// <summary>
        /// Factories that hide or show additional elements change only IsVisible and the icon on
        /// this node, not its preview name.
        /// </summary>
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        /// <summary>
        /// Floor and roof factories replace this caption with the floor variant key
        /// "tabVerticalServiceHolesFloor".
        /// </summary>
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        /// <summary>
        /// Shares the vertical-holes icon and the horizontal-details preview name with other nodes.
        /// Floor and roof factories give it the DetailsOnHorizontal icon.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        /// <summary>
        /// Floor and roof factories replace this caption with the floor variant key
        /// "tabDetailsOnHorizontalFloor".
        /// </summary>
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        /// <summary>
        /// The localisation key here is the same one GetFloorInfo and GetRoofInfo assign again.
        /// </summary>
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        /// <summary>
        /// The preview name "Bracing" stays unprefixed in every factory shown.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
            "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Captions that depend on the global host state are computed here, at construction time. A
        /// later change of global state does not update them.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // For a host string H and a framing caption C, the caption reads "H C", with one space
            // between them.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");

            // For a roof host, this replaces the host-prefixed framing caption built on the line
            // above.
            if (GLOBAL_STATE.IsRoof())
            {
                // This checks global state, not the instance's Ft. A floor or roof instance built
                // while global state says roof therefore also gets the roof caption.
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // These four captions go through the properties. At this point the properties still
            // return the field-initialiser nodes, so the initialiser literals are overwritten.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Builds wood floor nodes: FloorFrame icons, floor captions, and the floor-host visibility
        /// of each node.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Uses the parameterless constructor. Calling the host constructor here would call
            // GetFloorInfo again.
            var result = new TreeNodesInfoVM();
            // The parameterless constructor has already set the wall-framing caption from global
            // state. This factory does not replace that caption.
            result.Ft = FrameHostType.FloorFrame;
            // Ct is Wood here whatever material the caller uses. Steel only changes the nogging
            // icons, in the host-type constructor.
            result.Ct = Config.ConfigurationType.Wood;

            // Every node's icon is moved to the FloorFrame folder. The file names match the wall
            // defaults except for Wall_Framing, ContinuousNoging and DetailsOnHorizontal.
            result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            // The vertical nogging node shares the continuous-nogging image with the second
            // nogging node on floors.
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            result.HorAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            result.CutOpenings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            // Details-on-stud uses the horizontal-details image on floors, not the vertical-holes
            // image it had by default.
            result.DetailsOnStud.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // The preview name is set outright rather than prefixed, which gives the same
            // "FloorWallFrame" that prefixing "WallFrame" would.
            result.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // The remaining caption keys switch to their "Floor" variants. The additional-stud
            // caption keeps its default key.
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Window framing is shown and door framing hidden on floors. FConnection visibility is
            // left at whatever the node already holds.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;

            // L, T and V connections are hidden on floors. Their preview names are still prefixed
            // below.
            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            // The ridge node is shown with the floor ridge caption.
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Preview names are prefixed with the host word and not replaced. For example,
            // "OpeningFrame" becomes "FloorOpeningFrame". Running this on an already prefixed node
            // would prefix it a second time.
            var floorString = "Floor";

            // For example, "WallFraming" preview "OpeningFrame" becomes "FloorOpeningFrame", and
            // Nogging2's "Bridging" becomes "FloorBridging".
            result.WallFraming.PreviewResourceImage = floorString + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = floorString + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = floorString + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = floorString + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = floorString + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = floorString + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = floorString + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = floorString + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = floorString + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = floorString + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = floorString + result.Nogging2.PreviewResourceImage;
            // VerticalNogging's "SecondaryNoggingNotAlternating" becomes
            // "FloorSecondaryNoggingNotAlternating". The hole, detail and additional-element nodes
            // keep their unprefixed previews.
            result.VerticalNogging.PreviewResourceImage = floorString + result.VerticalNogging.PreviewResourceImage;
            // Brace keeps its unprefixed preview name.
            return result;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo. It uses RoofFrame icons and the "Roof" preview prefix,
        /// but takes its captions from the floor caption keys.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Built with the parameterless constructor for the same reason as GetFloorInfo, so the
            // host-type constructor's roof case can call this factory.
            var result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.RoofFrame;
            // A roof is also treated as the Wood configuration. GetPreviewImage then gives it the
            // "Floor" prefix, because only WallFrame skips the prefix.
            result.Ct = Config.ConfigurationType.Wood;

            // The file names match those GetFloorInfo uses, with the RoofFrame folder in place of
            // FloorFrame.
            result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png"; 
            result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            result.HorAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            result.CutOpenings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // Set outright to "RoofWallFrame", the roof counterpart of "FloorWallFrame".
            result.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud","");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Visibility matches GetFloorInfo node for node: window and ridge shown, door and the
            // L, T and V connections hidden.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;

            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");


            // Same prefixing as for floors. For example, "Bridging" becomes "RoofBridging".
            var roofString = "Roof";

            // For example, "WindowFraming" becomes "RoofWindowFraming", and "OpeningFrame" on the
            // L connection becomes "RoofOpeningFrame".
            result.WallFraming.PreviewResourceImage = roofString + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = roofString + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = roofString + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = roofString + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = roofString + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = roofString + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = roofString + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = roofString + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = roofString + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = roofString + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = roofString + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = roofString+ result.VerticalNogging.PreviewResourceImage;
            return result;
        }

        /// <summary>
        /// Log nodes are always built on a wall host, whatever ft is. Siding, vertical siding and
        /// batten info start from this result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The wall-host constructor leaves the default wall nodes in place, and the log values
            // are laid over them.
            var result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // The wall-host constructor never assigns Ct, so this is the first assignment on this
            // instance.
            result.Ct = Config.ConfigurationType.WoodLog;
            // Log icons come from the Log folder, and most log previews collapse to
            // "LogOpeningFrame" rather than node-specific names.
            result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "LogWallFrame";
            result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            // Window, door and opening framing all start with the same log preview. The door
            // preview is replaced further down.
            result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            // The nogging previews are set before their icons here. The order does not matter,
            // because the two properties are independent.
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            // The vertical nogging node gets the log secondary-nogging image instead of the wall
            // default.
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // This literal caption is not localised. Siding and batten factories replace it.
            result.Nogging.DisplayName = "Wood Log";
            result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Brace and ridge are hidden for log walls, and all four connection types are shown.
            result.Brace.IsVisible = false;
            result.Ridge.IsVisible = false;
            result.LConnection.IsVisible = true;
            result.TConnection.IsVisible = true;
            result.VConnection.IsVisible = true;
            result.FConnection.IsVisible = true;
            // Of the extra element nodes, only the horizontal and vertical additional elements
            // stay visible for logs.
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.DetailsOnStud.IsVisible = false;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;


            // Replaces the "LogOpeningFrame" preview set above for the door node. Later
            // assignments in this method win.
            result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            // The connection previews are the same single log preview used for the opening nodes
            // above.
            result.LConnection.PreviewResourceImage = "LogOpeningFrame";
            result.TConnection.PreviewResourceImage = "LogOpeningFrame";
            result.FConnection.PreviewResourceImage = "LogOpeningFrame";
            result.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Overrides the Log-folder nogging icon set above with the shared tree icon.
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            // WallFraming keeps its wall-host preview "OpeningFrame", because only its icon
            // changed here.
            return result;
        }

        /// <summary>
        /// Nailer nodes are built on a wall host whatever ft is. The configuration type comes from
        /// cf.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // The wall-host constructor keeps the default nodes, so every preview name except
            // CommonSettings keeps its wall default, such as "OpeningFrame".
            var result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // Ct is taken from the caller before the visibility check below. That check ignores
            // the value it is given.
            result.Ct = cf;
            // All Nail-folder icons. The two horizontal nogging nodes share one Noging image.
            result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
        
            result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            // The brace is hidden for nailers. Ridge and the L, F and V connections keep the
            // visibility they were built with.
            result.Brace.IsVisible = false;
            // Hidden only in the concrete tool when the open-all-tree setting is off.
            result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
            result.Nogging2.IsVisible = true;
            result.TConnection.IsVisible = false;
            // Details-on-stud, cut openings, vertical holes and horizontal details are hidden, and
            // both additional-element nodes are shown.
            result.DetailsOnStud.IsVisible = false;

            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;
            // TConnection was hidden a few lines up. This later assignment leaves it visible.
            result.TConnection.IsVisible = true;
            return result;
        }

        /// <summary>
        /// Starts from siding info, which starts from log info, and then overrides only the
        /// vertical-siding previews and icons.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // For floor and roof hosts this inherits the flooring icons and captions from
            // GetSidingInfo. For wall hosts it inherits log icons with siding captions.
            var result = GetSidingInfo(ft);
            // Overwrites the Siding type set by GetSidingInfo, so GetPreviewImage uses the
            // "VerticalSiding" prefix.
            result.Ct = Config.ConfigurationType.VerticalSiding;
            result.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";

            // Opening, free-end, L and T previews switch to the vertical-siding opening preview.
            // The V connection keeps the preview it inherited.
            result.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // The door preview uses the vertical-siding cut bottom-plate image instead of the log
            // one.
            result.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // The second nogging icon is the shared Tree-folder image on every host, including
            // floor and roof, where siding had a flooring image.
            result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            // Both horizontal nogging previews are set to the log opening preview, which they
            // already hold from log or siding info.
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // The VerticalNogging icon is assigned twice. The second path is the one kept.
            result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings gets the same image as the vertical nogging node, taken from the
            // VerticalSiding folder.
            result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return result;
        }

        /// <summary>
        /// Log nodes relabelled as siding. Floor and roof hosts swap to icons from the
        /// "{Floor|Roof}_Flooring" folder. Wall hosts keep log icons with siding previews.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // The host type is passed through, but GetLogInfo always builds a wall-host base. Only
            // this method's branch below reacts to ft.
            var result = GetLogInfo(ft);
            // Replaces WoodLog, so GetPreviewImage still chooses the "Log" prefix, because Siding
            // and WoodLog share that case.
            result.Ct = Config.ConfigurationType.Siding;
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Unlike most calls, the second argument here is "Horizontal Siding" rather than an
            // empty string.
            result.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            // On floor and roof hosts the flooring captions inside the branch replace this
            // caption.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding","");
            if (ft != FrameHostType.WallFrame)
            {
                // Any non-wall host other than RoofFrame uses the Floor folders.
                var frameString = "Floor";
                // Only the RoofFrame host maps to the Roof folders.
                if (ft == FrameHostType.RoofFrame)
                {
                    frameString = "Roof";
                }

                // Example: RoofFrame gives "...\\Tree\\Roof_Flooring\\Common_Settings.png".
                result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Common_Settings.png";
                // Flooring previews replace the siding CommonSettings preview for floor and roof
                // hosts.
                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Window_Framing.png";
                // The window, door and opening previews are set to the log opening preview, the
                // same values GetLogInfo gave them.
                result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Door_Framing.png";
                result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Opening_Framing.png";
                result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\L_Connections.png";

                result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\T_Connections.png";
                result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Free_End_Connection.png";
                result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\V_Connections.png";
                result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Ridge.png";
                result.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring folder's Common_Settings image
                // rather than a nogging image.
                result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Common_Settings.png";
                result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\Common_Settings.png";
                result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // The vertical nogging node takes a flooring-specific image, "FLFlooring.png",
                // from the same folder.
                result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Flooring\\FLFlooring.png";


                // This literal caption is not localised and applies only on floor and roof hosts.
                result.Nogging2.DisplayName = "Flooring";
                result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                     + "Tree\\" + frameString + "_Flooring\\Bracing.png";

                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // Floor and roof flooring shows wall framing, window framing and the free end. It
                // hides the door and the L, T and V connections.
                result.WallFraming.IsVisible = true;
                result.WindowFraming.IsVisible = true;
                result.DoorFraming.IsVisible = false;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                // Ridge visibility is computed again after the branch. The value after the branch
                // is the one kept.
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.VConnection.IsVisible = false;
                result.TConnection.IsVisible = false;
                // Both nogging variants stay visible here. The batten factory later hides the
                // second one on these hosts.
                result.Nogging2.IsVisible = true;
                result.Brace.IsVisible = false;
                
                result.VerticalNogging.IsVisible = true;
                // Uses the same concrete-tool rule as ridge and brace.
                result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
                // On floor and roof hosts these flooring captions replace the siding captions set
                // at the start of the method.
                result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring","");
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring","");


                // The additional-element and hole icons come from the framing folder
                // "{Floor|Roof}Frame", not from the flooring folder.
                result.VerAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" 
                    + frameString + "Frame\\AddVer.png";
                result.HorAdditionalElements.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                    +  frameString + "Frame\\AddHor.png";
                result.CutOpenings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\"
                    + frameString + "Frame\\CutOpenings.png";
            }
            else
            {
                // Wall hosts keep log icons but move the vertical nogging node to the
                // VerticalSiding folder and preview.
                result.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                // The second nogging node gets its own non-alternating preview instead of the log
                // opening preview.
                result.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // This replaces the VerticalSiding Noging icon set two lines above, so vertical
                // nogging ends with the VerticalNoging image.
                result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                // The door and connection previews repeat the values GetLogInfo already set for
                // wall hosts.
                result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                result.LConnection.PreviewResourceImage = "LogOpeningFrame";
                result.TConnection.PreviewResourceImage = "LogOpeningFrame";
                result.FConnection.PreviewResourceImage = "LogOpeningFrame";
                result.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // L, F and T connections stay visible on wall hosts, as in log info. The V
                // connection keeps its log visibility.
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = true;
            }

            // These settings apply to both branches and run after them, so they override any
            // branch-specific visibility for these nodes.
            result.CutOpenings.IsVisible = true;
            // Evaluated for the siding configuration type, which the check does not use.
            result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            // The brace was hidden in log info. Here it becomes visible except when the concrete
            // tool is active with open-all-tree off.
            result.Brace.IsVisible = IsBraceVisible(result.Ct);
            result.DetailsOnStud.IsVisible = false;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;
      

            // The vertical siding and batten factories start from this result and change it
            // further.
            return result;
        }

        /// <summary>
        /// The configuration type is not consulted. Visibility depends only on the concrete-tool
        /// check.
        /// </summary>
        static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            // Ridge visibility follows the shared concrete-tool rule, so its value changes with
            // the current tool and setting.
            return IsConcreteVisible();
        }

        /// <summary>
        /// Brace visibility follows the same rule as ridge visibility.
        /// </summary>
        static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Horizontal nogging visibility follows the same rule, and ct is not read here either.
        /// </summary>
        static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns false only when the concrete tool is active and the open-all-tree setting is
        /// off. In every other case it returns true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Both global values are read on each call. The factories store the result in
            // IsVisible, so the value is fixed when a factory runs.
            if (GLOBAL_STATE.IsConcreteTool() && !GLOBAL_SETTINGS.OPEN_ALL_TREE)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts from siding info, so siding captions and icons are present until replaced here.
        /// All connection and nogging previews use the batten preview.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // On floor and roof hosts this inherits the flooring captions, icons and visibility,
            // which the branch below then replaces for most nodes.
            var result = GetSidingInfo(ft);
            // With Ct set to Batting, GetPreviewImage uses the "Batten" prefix.
            result.Ct = Config.ConfigurationType.Batting;
            // This sets "SidingWallFrame" again. On floor and roof hosts it replaces
            // "FlooringWallFrame", until the branch below sets "BattenWallFrame".
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // This literal caption is replaced again in both branches below, by "Batten" or by the
            // horizontal nailer caption.
            result.Nogging.DisplayName = "Horizontal Siding";

            // Every opening, nogging and connection preview starts as "BattenOpeningFrame". Only
            // WallFraming, Ridge and Brace keep their inherited previews.
            result.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            result.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            result.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Floor and roof hosts use the "{Floor|Roof}_Batten" icon folder. VerticalNogging is
            // the exception and uses the "{Floor|Roof}Frame" folder.
            if (ft != FrameHostType.WallFrame)
            {
                // Any non-wall host other than RoofFrame uses the Floor folders.
                var frameString = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    frameString = "Roof";
                }

                // Example: FloorFrame gives "...\\Tree\\Floor_Batten\\Common_Settings.png".
                result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                    + "Tree\\" + frameString + "_Batten\\Common_Settings.png";
                result.WallFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                                        + "Tree\\" + frameString + "_Batten\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\Window_Framing.png";
                result.DoorFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\Door_Framing.png";
                result.OpeningFraming.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\Opening_Framing.png";
                result.LConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\L_Connections.png";
                result.TConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\T_Connections.png";
                result.FConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\Free_End_Connection.png";
                result.VConnection.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\V_Connections.png";
                result.Ridge.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
         + "Tree\\" + frameString + "_Batten\\Ridge.png";
                // Both horizontal nogging nodes share the batten Noging image.
                result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                        + "Tree\\" + frameString + "_Batten\\Noging.png";
                result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                        + "Tree\\" + frameString + "_Batten\\Noging.png";
                result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" 
                    +  frameString + "Frame\\ContinuousNoging.png";

                // Only the icon changes, because brace visibility was already set by siding info.
                result.Brace.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\"
                     + "Tree\\" + frameString + "_Batten\\Bracing.png";

                // This replaces the "SidingWallFrame" preview set at the start of the method for
                // floor and roof hosts.
                result.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                // This literal caption is not localised.
                result.Nogging.DisplayName = "Batten";
                // Replaces the "BattenOpeningFrame" previews set above for the L, T and free-end
                // connections.
                result.LConnection.PreviewResourceImage = "BattenFreeEnd";
                result.TConnection.PreviewResourceImage = "BattenFreeEnd";
                result.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // Wall framing stays visible, and the L and T connections are hidden while the
                // free end stays visible.
                result.WallFraming.IsVisible = true;

                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = false;
                // On floor and roof hosts the second nogging node is hidden. Its visibility from
                // siding info, true on these hosts, is replaced here.
                result.Nogging2.IsVisible = false;

                // The vertical nogging node stays visible and keeps the caption set after the
                // branch.
                result.VerticalNogging.IsVisible = true;

            }
            else
            {
                // Wall hosts show the log secondary-nogging image for the vertical nogging node.
                result.VerticalNogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                // On wall hosts the two nogging nodes are labelled as the first and second
                // horizontal nailer.
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer","");
                result.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2","");
                result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // The Nogging icon is assigned twice. The HorizontalNailer path is the one kept.
                result.Nogging.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                // CommonSettings uses the horizontal nailer nogging image and a matching preview.
                result.CommonSettings.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                // The second nogging node keeps the shared Tree-folder image.
                result.Nogging2.ResourceImage = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                result.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // The L and free-end connections are shown. The T and V connections keep what they
                // inherited.
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;

                // This uses the same concrete-tool rule that siding info already applied.
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            }
            // Runs for both host kinds, so it replaces the vertical-siding caption inherited from
            // siding info.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");

            return result;
        }
        #endregion

        #region Set Values
        /// <summary>
        /// Copies the configuration, the host type and every node reference into TreeInfo. The
        /// nodes are shared, not cloned, so later edits through either object show in both. A null
        /// target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // Nothing is copied to a null target, and no error is raised.
            if (TreeInfo != null)
            {
                // The configuration and host type are copied along with the nodes, so the target
                // reports the same Ct and Ft.
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;

                // Example: after new TreeNodesInfoVM(FrameHostType.FloorFrame), this
                // CommonSettings is the very object GetFloorInfo configured, not a copy of it.
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;

                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;

                TreeInfo.Ridge = Ridge;
                // Nogging and Nogging2 are copied as separate references, even though both nodes
                // carry the same TAG.
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                // The hole, detail and additional-element nodes are copied last. Together these
                // assignments cover every node property of the class.
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes caption, icon and visibility onto the live tree tabs, matching each tab by TAG.
        /// Each match has its own try, so a failing tab does not stop the rest. A tab that is
        /// missing gives null and is skipped.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // The outer try adds nothing beyond the per-tab tries, which already catch everything.
            try
            {
                try
                {
                    // FirstOrDefault returns the first tab with the TAG, so a duplicate later tab
                    // is not updated. A null entry met before the match throws in the lambda, and
                    // this tab's update is skipped.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
                }
                catch { }
                try
                {
                    // A null TreeTabs makes each FirstOrDefault throw. Each try then swallows the
                    // error, so nothing is changed.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
                }
                catch { }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
                }
                catch { }
                try
                {
                    // Tabs tagged "Nogging" get the first nogging node even though several other
                    // nodes carry that TAG too.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
                }
                catch { }
                try
                {
                    // The "Nogging2" tab is matched by this literal, not by the node's own TAG
                    // value.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
                }
                catch { }
                try
                {
                    // The vertical nogging node goes to the tab tagged "VerticalNogging".
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
                }
                catch { }
                try
                {
                    // The "Bridging" and "Bridging2" tabs take their values from the same nodes as
                    // "Nogging" and "Nogging2".
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
                }
                catch { }
                try
                {
                    // One node can feed two tabs, so a caption change on Nogging2 later reaches
                    // both "Nogging2" and "Bridging2" on the next push.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
                }
                catch { }
                try
                {
                    // The order of these calls does not matter, because each tab is matched and
                    // updated on its own.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
                }
                catch { }
                try
                {
                    // Tabs whose TAG matches none of these literals are never changed by this
                    // method.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
                }
                catch { }
                try
                {
                    // The horizontal additional-elements tab takes its values from the node of the
                    // same name.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
                }
                catch { }
                try
                {
                    // The vertical additional-elements tab takes its values from the node of the
                    // same name.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
                }
                catch { }
                try
                {
                    // The tab TAG "VerHoleElements" differs from the node name VertHolesElements.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
                }
                catch { }
                try
                {
                    // The horizontal-details tab takes its values from the node of the same name.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
                }
                catch { }
                try
                {
                    // The details-on-stud tab takes its values from the node of the same name.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Copies caption and icon from nodeInfo onto realNode. A null realNode is skipped.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            // A null nodeInfo throws on its first read, before realNode is changed, and the
            // exception is swallowed here.
            try
            {
                if (realNode != null)
                {
                    // The display caption becomes the tab's Name. Any caption SetTabNames put on
                    // nested providers is separate from this.
                    realNode.Name = nodeInfo.DisplayName;
                    // The pack URI string is handed over as the tab's image resource name
                    // unchanged.
                    realNode.ImageResourceName = nodeInfo.ResourceImage;

                    // With open-all-tree on, the tab keeps its current visibility and the node's
                    // IsVisible is not applied.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        // Visibility is pushed only when open-all-tree is off. Caption and icon
                        // are pushed in both cases.
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a preview image name as configuration prefix plus a fixed suffix chosen by tab
        /// tag and stud type. When no case matches, it falls back to a node's own preview name.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // The empty prefix stays for any configuration without a case below, giving names such
            // as "WindowFraming_Header".
            string frameString = "";
               
            // The prefix depends on Ct only, except for Wood, where Ft also decides.
            switch (Ct)
            {
                // Example: VerticalSiding with TrimmerStud on "WindowFraming" gives
                // "VerticalSidingWindowFraming_Trimmer_Studs".
                case Config.ConfigurationType.VerticalSiding:
                    frameString = "VerticalSiding";
                    break;

                case Config.ConfigurationType.WoodLog:
                // Siding shares the Log previews.
                case Config.ConfigurationType.Siding:
                    frameString = "Log";
                    break;
                // The enum member name differs from the prefix: Batting maps to "Batten".
                case Config.ConfigurationType.Batting:
                    frameString = "Batten";
                    break;
                
                // Wood on a wall host has no prefix. Wood on any other host uses the Floor prefix,
                // roofs included. For example, roof and HeaderStud on WindowFraming give
                // "FloorWindowFraming_Header".
                case Config.ConfigurationType.Wood:
                    // Example: Wood on a wall host with SillStud gives plain "WindowFraming_Sill".
                    if (Ft != FrameHostType.WallFrame)
                    {
                        frameString = "Floor";
                    }
                    break;
                // Any configuration type not listed above leaves the prefix empty, whatever the
                // host type.
                default:
                    break;
            }

            // Only a thrown exception skips the returns inside this try. Every switch path
            // otherwise returns a value.
            try
            {
                // The tag is compared as an exact, case-sensitive string. Tags other than the
                // three framing tags go to the default case.
                switch (tag)
                {
                    // Opening and window tabs share the window preview set. For example, Batten
                    // with KingStud gives "BattenWindowFraming_King_Studs".
                    case "OpeningFraming":
                    case "WindowFraming":
                        // Each listed stud type maps to a fixed suffix, and the prefix is put in
                        // front of it.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                // Example: Wood on a floor host with HeaderStud gives
                                // "FloorWindowFraming_Header".
                                return frameString + "WindowFraming_Header";
                            case StudType.KingStud:
                                return frameString + "WindowFraming_King_Studs";
                            case StudType.TrimmerStud:
                                return frameString + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return frameString + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return frameString + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return frameString + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return frameString + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.SillStud:
                                return frameString + "WindowFraming_Sill";
                            // A top support header shows the same preview as a header.
                            case StudType.TopSupportHeaderStud:
                                return frameString + "WindowFraming_Header";
                        }
                        // Stud types without a case use the window node's own preview. For an
                        // instance from GetFloorInfo this is "FloorWindowFraming".
                        return WindowFraming.PreviewResourceImage;
                    // Door stud types map to door-specific suffixes, except where noted below.
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return frameString + "DoorFraming_Header";
                            case StudType.KingStud:
                                return frameString + "DoorFraming_King_Studs";
                            // Door sills use the window sill preview.
                            case StudType.SillStud:
                                // Example: Batten with SillStud on "DoorFraming" gives
                                // "BattenWindowFraming_Sill".
                                return frameString + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return frameString + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return frameString + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return frameString + "DoorFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                            case StudType.BottomStudCompound:
                            case StudType.BottomCripleStud:
                                // These bottom stud types have no door-specific preview and fall
                                // back to the door node's own preview.
                                break;
                            case StudType.TopSupportHeaderStud:
                                return frameString + "DoorFraming_Header";
                        }
                        // Example: for an instance from GetLogInfo, this fallback is
                        // "LogWallFraming_Bottom_Plate_Cut".
                        return DoorFraming.PreviewResourceImage;
                    // The default case covers every tag other than the three framing tags,
                    // including the nogging and plate tags.
                    default:
                        switch (studType)
                        {
                            // Example: Log with TopStud gives "LogWallFraming_Top_Plate".
                            case StudType.TopStud:
                                return frameString + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For the bottom plate, the tag picks the cut or not-cut variant.
                                // Any other tag gives the plain bottom plate.
                                switch (tag)
                                {
                                    // These cases match tags, not stud types, and are checked only
                                    // when the stud type is BottomStud.
                                    case "Bottom_Plate_Cut":
                                        return frameString + "WallFraming_Bottom_Plate_Cut";
                                    // The double underscore in this tag must match exactly. Any
                                    // other spelling falls to the plain bottom plate.
                                    case "Bottom_Plate__Not_Cut":
                                        return frameString + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return frameString + "WallFraming_Bottom_Plate";
                                }

                            // The stud type selects this case, and the tag text itself becomes the
                            // suffix.
                            case StudType.NoggingStud:

                                // Nogging previews are named by the tag itself. For example, Log
                                // with tag "Nogging" gives "LogNogging".
                                return frameString + tag;

                            // Example: Wood on a roof host with VerticalStud gives
                            // "FloorWallFraming_Vertical_Stud".
                            case StudType.VerticalStud:
                                return frameString + "WallFraming_Vertical_Stud";


                            // Any other stud type gets the generic opening preview. Example: Wood
                            // on a floor host gives "FloorOpeningFrame".
                            default:
                                return frameString + "OpeningFrame";
                        }

                }
            }
            catch
            {

            }

            // This line is reached only when the code above throws. It returns the opening node's
            // preview name.
            return OpeningFraming.PreviewResourceImage;
        }
        #endregion
    }
}
