/*
 * Checks small pieces of the framing extensions: the fluent tab builders, tabs that add and remove
 * themselves, tab images chosen by language, the copying of joined cripple settings, matching of
 * original type infos and the empty curve validator. Each test builds its objects directly and
 * asserts on their properties. None of them needs a configuration tree or a document.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using PelviVan.Revit.FramingExtensions4D.Classes.Framing.Update;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using PelviVan.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using PelviVan.Utilities.AppDomainUtils;
using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace PelviVan.Tests.FramingExtensions4D
{
    public class TabBuilderTests
    {
        /// <summary>
        /// Image folder of the CNC tabs; an expected image is this folder plus a base name and a
        /// _2D or _3D suffix.
        /// </summary>
        private const string CncImages = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";

        [Fact]
        public void TreeConfigTabBuilderOverwritesTheTabsOwnValues()
        {
            // A fresh object, so Assert.Same below proves the builder passes on this very
            // instance.
            var data = new object();
            CncNailingTab tab = new TreeConfigTabBuilder<CncNailingTab>()
                .SetTagName("Nailing").SetDisplayName("Nails").SetGroupBoxDisplayName("Group")
                .SetTabOutterImageVisible(true).SetDataContext(data).Build();

            Assert.Equal("Nails", tab.DisplayName);
            Assert.Equal("Group", tab.GroupBoxDisplayName);
            Assert.Equal(CncImages + "CNC_Mark_Tab_2D.png", tab.TabInnerImage);
            Assert.Equal(CncImages + "CNC_Mark_Tab_3D.png", tab.TabOutterImage);
            Assert.Same(data, tab.Data);

            // Only the path and name are set here, giving p/ + n + _2D.png; without
            // SetDataContext, Data stays null.
            CncNailingTab other = new TreeConfigTabBuilder<CncNailingTab>().SetBaseImagePath("p/").SetBaseImageName("n").Build();
            Assert.Equal("p/n_2D.png", other.TabInnerImage);
            Assert.Null(other.Data);
        }

        [Fact]
        public void AddRemoveTabsRunTheirActionsWithThemselves()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            var removed = new List<TreeViewTabProviderWithAddRemove>();
            TreeViewTabProviderWithAddRemove tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("Trim").SetDisplayName("Trimming")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add, true))
                .Build();

            Assert.Equal(CncImages + "SidingNailing_Tab_2D.png", tab.TabInnerImage);
            // AddTab runs once and RemoveTab twice, and each call hands the tab itself to its
            // action, so the lists hold it once and twice.
            tab.AddTab();
            tab.RemoveTab();
            tab.RemoveTab();
            Assert.Equal(new[] { tab }, added);
            Assert.Equal(new[] { tab, tab }, removed);
        }

        [Fact]
        public void SmartDetailTabsShowTheImageOfTheUsersLanguage()
        {
            // The language counts at construction: the tab built under "de" keeps its DE image
            // after the language is set back to "en".
            ConfigAppDomain.SetDesiredLanguage("de");
            var tab = new PointEndFacesTab(null, null, null, null);
            ConfigAppDomain.SetDesiredLanguage("en");
            var side = new PointSideFacesTab(null, null, null, null);

            Assert.EndsWith("\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_DE.png", tab.TabInnerImage);
            Assert.EndsWith("_EN.png", side.TabInnerImage);
        }

        [Fact]
        public void JoinedCrippleSettingsKeepTheirOwnValuesAtTheirDefaults()
        {
            // The source has non-default values, yet the new object reads 0 and false, so these
            // two values are not taken from the source.
            var fromJoined = new JoinedCrippleSettings(new JoinedCrippleSettings { StartOffset = 2.5, TopCripplesPlacingByVirtualHeader = true });
            Assert.Equal(0, fromJoined.StartOffset);
            Assert.False(fromJoined.TopCripplesPlacingByVirtualHeader);
        }

        [Fact]
        public void OriginalTypesMatchByNameFamilyAndUid()
        {
            var type = new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 1 };
            var original = new OriginalTypeInfoNotFoundInCurrentProject(type);
            Assert.Equal("Stud", original.TypeFamilyName);
            // Width differs, 1 against 9, and the match still holds, so only name, family and uid
            // decide it; a different uid or a null argument gives false.
            Assert.True(original.IsEqaulTo(new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 9 }));
            Assert.False(original.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u2" }));
            Assert.False(original.IsEqaulTo((CommonTypeInfoBase)null));
            // Building from separate names gives an object that matches the same type.
            Assert.True(new OriginalTypeInfoNotFoundInCurrentProject("Stud", "2x4", "u1", 0, 0).IsEqaulTo(type));
        }

        [Fact]
        public void TheEmptyValidatorAcceptsEveryCurve()
        {
            // EmptyValidator accepts any curve, so a single unit line along X is enough to show
            // it.
            Assert.True(new EmptyValidator().IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
        }
    }
}
