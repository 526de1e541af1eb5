/*
 * Checks the view model that supplies captions, icons, preview image names and visibility for the
 * framing tool's tree. Several cases read the static host, material and open-all-tree settings, so
 * they run inside TreeState, which sets those values for the block and restores the defaults
 * afterwards. SetTabNames and the private SetTo both write node data onto tab objects that are
 * matched by TAG, and the tests read those tabs back.
 */
using System.Reflection;
using Autodesk.Revit.DB.Structure;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Revit.FramingExtensions4D.Forms;
using PelviVan.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace PelviVan.Tests.FramingExtensions4D
{
    public class TreeNodesInfoTests
    {
        /// <summary>
        /// Pack URI prefix shared by every expected icon path; host-specific icons add a subfolder
        /// such as FloorFrame\, so the expectations are built by concatenation.
        /// </summary>
        private const string TreeImages = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        [Fact]
        public void CaptionsAndIconsFollowTheHostAndMaterial()
        {
            using (new TreeState(FrameHostType.WallFrame))
            {
                var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
                Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
                Assert.Equal("L Connection", wall.LConnection.DisplayName);
                Assert.Equal(TreeImages + "Noging.png", wall.Nogging.ResourceImage);
                Assert.True(wall.LConnection.IsVisible);

                // Passing Steel to the constructor switches the nogging icon and preview to
                // Bridging, although the global material inside this TreeState is still Wood.
                var steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
                Assert.Equal(TreeImages + "Bridging.png", steel.Nogging.ResourceImage);
                Assert.Equal("Bridging", steel.Nogging.PreviewResourceImage);

                // GetLogInfo and GetNailerInfo are static factories that give variants tied to a
                // configuration type; the nailer variant for floors still shows its T Connection
                // node.
                Assert.Equal(Config.ConfigurationType.WoodLog, TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).Ct);
                Assert.True(TreeNodesInfoVM.GetNailerInfo(FrameHostType.FloorFrame, Config.ConfigurationType.Batting).TConnection.IsVisible);
            }

            using (new TreeState(FrameHostType.FloorFrame))
            {
                var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
                // For floors the WallFraming node keeps its property name but shows "Floor
                // Framing", and the L Connection node is hidden.
                Assert.Equal("Floor Framing", floor.WallFraming.DisplayName);
                Assert.Equal(TreeImages + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
                Assert.Equal(TreeImages + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
                Assert.Equal("Ridge Beam", floor.Ridge.DisplayName);
                Assert.False(floor.LConnection.IsVisible);
                Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
            }

            using (new TreeState(FrameHostType.RoofFrame))
            {
                var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
                // Roofs reuse the same node under yet another caption and take their icons from
                // the RoofFrame subfolder.
                Assert.Equal("Rafters and Plates", roof.WallFraming.DisplayName);
                Assert.Equal(TreeImages + "RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
            }
        }

        [Fact]
        public void PreviewImagesArePrefixedByTheConfigurationType()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // The key, the stud type and the host all take part in the result: the opening key
            // with a header stud becomes a window image with a suffix, and a plain key is only
            // prefixed with WallFraming.
            Assert.Equal("WindowFraming_Header", wall.GetPreviewImage("OpeningFraming", StudType.TopSupportHeaderStud));
            Assert.Equal("WallFraming_Bottom_Plate_Cut", wall.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            // A door key with a trimmer stud gives back the DoorFraming node's own preview image
            // instead of a built name.
            Assert.Equal(wall.DoorFraming.PreviewResourceImage, wall.GetPreviewImage("DoorFraming", StudType.BottomTrimmerStud));

            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            // On floors the prefix becomes FloorDoorFraming, followed by a suffix taken from the
            // stud type.
            Assert.Equal("FloorDoorFraming_King_Studs", floor.GetPreviewImage("DoorFraming", StudType.KingStud));

            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            // The log variant prefixes the key with Log, and an unknown key with StudType.INVALID
            // gives LogOpeningFrame.
            Assert.Equal("LogNogging", log.GetPreviewImage("Nogging", StudType.NoggingStud));
            Assert.Equal("LogOpeningFrame", log.GetPreviewImage("Other", StudType.INVALID));
        }

        [Fact]
        public void TabNamesComeFromTheStudTypesWithRomanSuffixes()
        {
            // Index is zero-based: Index 2 gives the suffix III, Index 0 gives no suffix, and the
            // block with Index 3 gives IV.
            var nogging = new NoggingInfoVM { TAG = "Nogging", GroupName = "Row", StudsType = StudType.NoggingStud, Index = 2 };
            var firstNogging = new NoggingInfoVM { TAG = "Nogging", GroupName = "Row", StudsType = StudType.NoggingStud, Index = 0 };
            var block = new NoggingBlockVm { TAG = "Block", GroupName = "Block", StudsType = StudType.INVALID, Index = 3 };
            // A provider with this TAG keeps the DisplayName it already has.
            var custom = new NoggingInfoVM { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.KingStud };
            var inner = new NoggingInfoVM { TAG = "Inner", StudsType = StudType.SillStud, Index = 1 };
            // The opening is named from its stud type ("King Stud"), and the providers held in its
            // rule parameter's ValueObject collection are named as well, so inner (SillStud, Index
            // 1) becomes SillII.
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", GroupName = "Opening", StudsType = StudType.KingStud };
            opening.RuleParameters.Add(new RuleParameter { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner } });
            // Providers under the DetailsOnStud tab keep their DisplayName, as skipped shows.
            var skipped = new NoggingInfoVM { TAG = "Nogging", DisplayName = "Kept", StudsType = StudType.TopStud };

            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { firstNogging, nogging, block, custom, opening } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { skipped } },
                null
            };
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal("Nogging", firstNogging.DisplayName);
            Assert.Equal("NoggingIII", nogging.DisplayName);
            Assert.Equal("BlockIV", block.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("King Stud", opening.DisplayName);
            Assert.Equal("SillII", inner.DisplayName);
            Assert.Equal("Kept", skipped.DisplayName);
        }

        [Fact]
        public void NodeInfoIsPushedOntoTheTreeTabsByTag()
        {
            var info = new TreeNodesInfoVM(FrameHostType.WallFrame);
            info.Brace.IsVisible = false;
            var brace = new NameIRuleParameterProviderExtended { TAG = "Brace" };
            var bridging = new NameIRuleParameterProviderExtended { TAG = "Bridging" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended> { brace, bridging };
            // The SetTo overload that takes a tab collection is non-public, so it is found by
            // reflection; the exact parameter type tells it apart from the public
            // SetTo(TreeNodesInfoVM) used further down.
            MethodInfo setTo = typeof(TreeNodesInfoVM).GetMethod("SetTo", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { tabs.GetType() }, null);

            setTo.Invoke(info, new object[] { tabs });
            // The Brace tab takes its caption, icon and visibility from the Brace node, and the
            // Bridging tab takes the Nogging node's caption.
            Assert.Equal("Bracing", brace.Name);
            Assert.Equal(TreeImages + "Bracing.png", brace.ImageResourceName);
            Assert.False(brace.IsVisible);
            Assert.Equal(info.Nogging.DisplayName, bridging.Name);

            using (new TreeState(FrameHostType.WallFrame, openAllTree: true))
            {
                var open = new NameIRuleParameterProviderExtended { TAG = "Brace" };
                setTo.Invoke(info, new object[] { new ObservableCollectionEx<NameIRuleParameterProviderExtended> { open } });
                // With OPEN_ALL_TREE on, the tab is shown even though Brace.IsVisible is still
                // false.
                Assert.True(open.IsVisible);
            }

            var target = new TreeNodesInfoVM();
            // The public SetTo copies the roof info onto a fresh instance, including Ft and the
            // hidden L Connection node.
            TreeNodesInfoVM.GetRoofInfo().SetTo(target);
            Assert.Equal(FrameHostType.RoofFrame, target.Ft);
            Assert.False(target.LConnection.IsVisible);
        }
    }
}
