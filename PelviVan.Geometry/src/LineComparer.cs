/*
 * Lets Revit lines serve as keys in hash-based collections, judging equality through LineUtils and
 * hashing on the line's two endpoint strings.
 */
using System.Collections.Generic;

namespace PelviVan.Geometry
{
	public class LineComparer : IEqualityComparer<Autodesk.Revit.DB.Line>
	{
		public LineComparer()
		{

		}

		public bool Equals(Autodesk.Revit.DB.Line x, Autodesk.Revit.DB.Line y)
		{
			return LineUtils.AreLinesEqual(x, y);
		}
		public int GetHashCode(Autodesk.Revit.DB.Line obj)
		{
			try
			{
				return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
			}
			catch
			{
			}
			// Used when reading either endpoint throws.
			return obj.GetHashCode();
		}
	}
}
