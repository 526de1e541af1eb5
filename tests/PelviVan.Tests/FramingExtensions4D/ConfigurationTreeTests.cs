/*
 * Builds part and sheathing configuration trees under different host settings and checks their
 * node captions, images, visibility and tab lists. Each case runs inside a TreeState scope that is
 * given the host type, and optionally a structural material and an open-all-tree flag, and is
 * disposed at the end. Several tests change VisibilitySettings after the tree exists. They check
 * that nodes and tabs follow every later change, not only the starting state.
 */
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB.Structure;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using Xunit;

namespace PelviVan.Tests.FramingExtensions4D
{
    public class ConfigurationTreeTests
    {
        /// <summary>
        /// Folder prefix for part tree images; the tests add a subfolder to it, Images,
        /// ImagesFloorMetal or ImagesFloorWood, according to the host.
        /// </summary>
        private const string PartImages = "pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\";

        /// <summary>
        /// A minimal tab that only records the configuration passed to RefreshTabImages, so the
        /// last sheathing test can see whether SettingsChanged reaches a tab added after the tree
        /// was built.
        /// </summary>
        public class RefreshedTab : TreeViewTabProviderBase
        {
            public SheathingConfigurationVM Settings;

            public void RefreshTabImages(SheathingConfigurationVM settings) => Settings = settings;
        }

        /// <summary>
        /// Returns the display names of a node's tabs in order; the cast assumes every tab derives
        /// from TreeViewTabProviderBase.
        /// </summary>
        private static string[] Captions(TreeViewNodeProvider node) => node.TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.DisplayName).ToArray();

        [Fact]
        public void PartTreeOfAWoodWallShowsEveryNodeButCncNailing()
        {
            using (new TreeState(FrameHostType.WallFrame))
            {
                var config = new PartConfigurationVM();
                var tree = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(config);
                var nodes = tree.TreeNodes;

                Assert.Equal(new[] { "Part Dimensions", "Part Layout", "Division Profile", "Sheathing Mark", "Opening", "L Connection", "V Connection", "Free End Connection", "T Connection", "Part CNC Nailing" },
                    nodes.Select(n => n.Caption));
                // For a wall host every node is visible except the last one, CNC nailing.
                Assert.Equal(new[] { true, true, true, true, true, true, true, true, true, false }, nodes.Select(n => n.IsVisible));
                Assert.Equal(PartImages + "Images\\Tree\\paneling dimensions.png", nodes[0].ImageResourceName);
                Assert.Equal(new[] { "Inner Corner", "Outer Corner" }, Captions(nodes[5]));
                Assert.Equal(new[] { "Part Layout", "Split Settings" }, Captions(nodes[1]));
                // The second Part Layout tab holds the very SplitSettings object of the
                // configuration, so edits made in the tab reach the configuration.
                Assert.Same(config.SplitSettings, ((TreeViewTabProviderBase)nodes[1].TabsProvider[1]).Data);
                Assert.NotNull(config.SplitSettings.SplitS);
                // The free end node lists the same items vertically as it holds in its tabs.
                Assert.Equal(nodes[7].TabsProvider, nodes[7].VerticalListViewItems);
                Assert.Equal("L Connection: Outer Corner", config.LConnectionSettings.OuterCorner.DisplayName);
                Assert.Equal("V Connection: Outer Corner", config.VConnectionSettings.OuterCorner.DisplayName);

                var outerCornerTab = (TreeViewTabProviderBase)nodes[5].TabsProvider[1];
                // Hiding one corner hides only its tab and leaves the node shown; hiding the whole
                // L connection then hides the node, and showing it again brings the node back.
                config.VisibilitySettings.IsLConnectionOuterCornerVisible = false;
                Assert.False(outerCornerTab.IsVisible);
                Assert.True(nodes[5].IsVisible);
                config.VisibilitySettings.IsLConnectionVisible = false;
                Assert.False(nodes[5].IsVisible);
                config.VisibilitySettings.IsLConnectionVisible = true;
                Assert.True(nodes[5].IsVisible);
            }
        }

        [Fact]
        public void NonWallHostsHideTheConnectionNodesUnlessTheWholeTreeIsOpen()
        {
            // A steel floor picks the ImagesFloorMetal folder and hides the connection nodes.
            using (new TreeState(FrameHostType.FloorFrame, StructuralMaterialType.Steel))
            {
                var config = new PartConfigurationVM();
                var nodes = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(config).TreeNodes;

                Assert.Equal(PartImages + "ImagesFloorMetal\\Tree\\LConnectionTree.png", nodes[5].ImageResourceName);
                Assert.False(nodes[5].IsVisible);
                // The first tab of the free end node is hidden too, not only the L node.
                Assert.False(((TreeViewTabProviderBase)nodes[7].TabsProvider[0]).IsVisible);
                // Turning the T flag off and on again raises Changed twice, yet the T node stays
                // hidden, so the floor host outweighs the flag.
                config.VisibilitySettings.IsTConnectionVisible = false;
                config.VisibilitySettings.IsTConnectionVisible = true;
                Assert.False(nodes[8].IsVisible);
            }

            using (new TreeState(FrameHostType.RoofFrame))
            {
                var nodes = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM()).TreeNodes;
                // A roof with no material given uses the ImagesFloorWood folder, and index 6, the
                // V connection node, is hidden.
                Assert.Equal(PartImages + "ImagesFloorWood\\Tree\\roof paneling layout.png", nodes[1].ImageResourceName);
                Assert.False(nodes[6].IsVisible);
            }

            // With openAllTree set, every node is visible even on a floor host.
            using (new TreeState(FrameHostType.FloorFrame, openAllTree: true))
            {
                var nodes = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(new PartConfigurationVM()).TreeNodes;
                Assert.All(nodes, n => Assert.True(n.IsVisible));
                Assert.EndsWith("floor paneling L connection.png", nodes[5].ImageResourceName);
            }
        }

        [Fact]
        public void SheathingTreeTabsFollowTheirSideAndCornerFlags()
        {
            using (new TreeState(FrameHostType.WallFrame))
            {
                var config = new SheathingConfigurationVM();
                var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(config);
                var nodes = tree.TreeNodes;

                Assert.Equal(new[] { "Sheathing Dimensions", "Sheathing Layout", "Division Profile", "Sheathing Mark", "Opening", "L Connection", "V Connection", "Free End Connection", "T Connection", "Sheathing CNC Nailing" },
                    nodes.Select(n => n.Caption));
                // Sheathing tree images come from Resources\Images\Tree, not from the
                // NonSheathingParts folder used for parts.
                Assert.Equal("pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\sheathing L connection.png", nodes[5].ImageResourceName);
                Assert.Equal(new[] { "Outer Corner Inner Sheathing", "Inner Corner Inner Sheathing", "Outer Corner Outer Sheathing", "Inner Corner Outer Sheathing" }, Captions(nodes[5]));
                // The V node has the same four tabs as the L node, in the same order.
                Assert.Equal(Captions(nodes[5]), Captions(nodes[6]));
                Assert.Equal(new[] { "Inner Sheathing", "Outer Sheathing" }, Captions(nodes[1]));
                // Single() also asserts that the T node has exactly one tab.
                var tTab = Assert.IsType<ConnectionTabProvider>(nodes[8].TabsProvider.Single());
                Assert.Same(config.TConnectionSettings.Settings, tTab.Data);
                Assert.Equal("T Connection", config.TConnectionSettings.Settings.DisplayName);
                Assert.Equal("V Connection: Inner Corner Outer Sheathing", config.VConnectionSettings.InnerCornerOuterSheatingSettings.DisplayName);

                bool[] Visible(TreeViewNodeProvider node) => node.TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.IsVisible).ToArray();
                // Hiding inner sheathing hides every inner-sheathing tab: the first of the
                // layout's two, the first two of the L node's four (outer and inner corner), and
                // only the first of the free end node's four.
                config.VisibilitySettings.IsInnerSheathingVisible = false;
                Assert.Equal(new[] { false, true }, Visible(nodes[1]));
                Assert.Equal(new[] { false, false, true, true }, Visible(nodes[5]));
                Assert.Equal(new[] { false, true, true, true }, Visible(nodes[7]));
                // Hiding the V inner corner also hides its fourth tab, inner corner outer
                // sheathing; the two inner-sheathing tabs stay hidden from before, giving false,
                // false, true, false.
                config.VisibilitySettings.IsVConnectionInnerCornerVisible = false;
                Assert.Equal(new[] { false, false, true, false }, Visible(nodes[6]));
                // Hiding the dimensions node hides its only tab as well.
                config.VisibilitySettings.IsSheathingDimensionsVisible = false;
                Assert.False(nodes[0].IsVisible);
                Assert.Equal(new[] { false }, Visible(nodes[0]));

                var refreshed = new RefreshedTab();
                nodes[1].TabsProvider.Add(refreshed);
                // SettingsChanged is private, so reflection calls it with a null sender and null
                // args; the added tab then receives config, which shows that the handler refreshes
                // the tabs present when it runs.
                tree.GetType().GetMethod("SettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { null, null });
                Assert.Same(config, refreshed.Settings);
            }
        }

        [Fact]
        public void NoConfigurationBuildsNoTree()
        {
            // The parameterless constructor supplies no configuration, and the tree then has no
            // nodes.
            Assert.Empty(new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>().TreeNodes);
        }
    }
}
