/*
 * Checks that LineComparer treats two lines as equal when their endpoints match within a
 * tolerance, in either direction, and that its hash codes agree so LINQ's Distinct can use it.
 */
using System.Linq;
using Autodesk.Revit.DB;
using PelviVan.Geometry;
using Xunit;

namespace PelviVan.Tests.Geometry
{
    public class LineComparerTests
    {
        [Fact]
        public void LinesWithTheSameEndsAreEqualInEitherOrder()
        {
            var comparer = new LineComparer();
            Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));

            // The reversed line with one end 0.001 off still matches, while a 0.01 offset does
            // not, so the tolerance lies between these two values.
            Assert.True(comparer.Equals(line, Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0.001))));
            Assert.False(comparer.Equals(line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0.01, 0))));

            var lines = new[] { line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)), Line.CreateBound(new XYZ(1, 1, 1), new XYZ(2, 2, 2)) };
            // The first two lines are equal, so Distinct keeps 2 of the 3.
            Assert.Equal(2, lines.Distinct(comparer).Count());
            Assert.Equal(comparer.GetHashCode(lines[0]), comparer.GetHashCode(lines[1]));
        }
    }
}
