/*
 * Groups small checks from several add-ins: how assembly view types map to a side, the empty cuts
 * precollector, pseudo parameter infos recognised by their Uid, and the ToString output of
 * radiator and sort-mark rows. Each test builds its own objects and shares no state with the
 * others.
 */
using Autodesk.Revit.DB;
using PelviVan.BimCore.Enums;
using PelviVan.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using PelviVan.GeometryAnalyzer.Models;
using PelviVan.Revit.Extentions.Calculate.Heating;
using PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;
using PelviVan.Revit.SmartAssemblies.TMP;
using Xunit;

namespace PelviVan.Tests.HostAddIns
{
    public class SmallJobTests
    {
        /// <summary>
        /// Three view types map to each of the three sides, and the cast value in the last case
        /// maps to INVALID.
        /// </summary>
        [Theory]
        [InlineData(RevitAssemblyViewType.ElevationNear, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.ElevationFar, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.DetailSectionA, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.PlanTop, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.PlanBottom, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.PlanDetail, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.ElevationFormWork, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.ElevationSide, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.DetailSectionB, ViewTypeAbstarct.LeftRight)]
        [InlineData((RevitAssemblyViewType)99, ViewTypeAbstarct.INVALID)]
        public void EachAssemblyViewHasItsSide(RevitAssemblyViewType viewType, ViewTypeAbstarct side)
        {
            Assert.Equal(side, ViewTypeAbstarctUtilities.GetViewPosition(viewType));
        }

        [Fact]
        public void TheEmptyPrecollectorHandsBackItsOwnList()
        {
            // CollectPossibleCuts ignores its null arguments and returns the collector's own Cuts
            // list instead of a copy, so an item added to the returned list shows up in Cuts.
            var collector = new CutsPrecollectorEmpty();
            Assert.Empty(collector.CollectPossibleCuts(null, null));
            collector.CollectPossibleCuts(null, null).Add(new CutInfo());
            Assert.Single(collector.Cuts);
        }

        [Fact]
        public void PseudoParametersAreBuiltAndRecognisedByUid()
        {
            var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            // The Uid checks are string extension methods, so each kind of pseudo parameter is
            // recognised by its Uid alone.
            Assert.True(byConfig.Uid.IsByConfigParam());
            Assert.Equal("<Select Predefined Configuration with Parameter>", byConfig.Name);

            var shared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            Assert.True(shared.Virtual);
            Assert.Equal(StorageType.None, shared.StorageType);
            Assert.True(shared.Uid.IsCreateSharedParamGuid());
            // The two similarly named constructors give the same Uid, so either one produces a
            // parameter that IsCreateSharedParamGuid accepts.
            Assert.Equal(shared.Uid, AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo().Uid);

            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.Equal(ParameterSource.ProjectSpecific, sortMark.Source);
            Assert.Equal(StorageType.Integer, sortMark.ParamStorageType);
            Assert.True(sortMark.IsReadOnly);

            // The lower-cased Uid is not recognised, so the comparison depends on letter case; a
            // null string gives false instead of throwing.
            Assert.False(sortMark.Uid.ToLowerInvariant().IsCalculatedSortMarkParamGuid());
            Assert.False(((string)null).IsByConfigParam());
        }

        [Fact]
        public void RadiatorAndSortMarkRowsDescribeThemselves()
        {
            var doc = new Document();
            // The expected text holds the symbol id, which depends on the ids the document hands
            // out, so the order of these constructor calls matters.
            new Element(doc);
            var symbol = new FamilySymbol(doc, new Family(doc, "Radiator"));
            Assert.Equal("symbolId=3;Power=1500;Length=2", new RadiatorSymbolInfo(symbol, 1500, 2).ToString());

            var row = new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2", SortMarkId = "3" };
            // Properties that were never set still appear with their labels, followed by empty
            // values.
            Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : 3, Last Sort Mark Id : , Calculated Index : , Last Calculated Index : ", row.ToString());
        }
    }
}
