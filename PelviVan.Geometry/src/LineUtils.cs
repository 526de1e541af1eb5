using Autodesk.Revit.DB;

namespace PelviVan.Geometry
{
	/// <summary>
	/// Line helpers.
	/// </summary>
	public class LineUtils
	{
		/// <summary>
		/// The host's short-curve tolerance, in feet.
		/// </summary>
		public const double ShortCurveTolerance = 0.00256;

		/// <summary>
		/// True when both lines have the same two end points, in either order.
		/// </summary>
		public static bool AreLinesEqual(Line a, Line b)
		{
			XYZ a0 = CurveUtils.GetEndPoint(a, 0);
			XYZ a1 = CurveUtils.GetEndPoint(a, 1);
			XYZ b0 = CurveUtils.GetEndPoint(b, 0);
			XYZ b1 = CurveUtils.GetEndPoint(b, 1);

			return (a0.IsAlmostEqualTo(b0, ShortCurveTolerance) && a1.IsAlmostEqualTo(b1, ShortCurveTolerance))
				|| (a0.IsAlmostEqualTo(b1, ShortCurveTolerance) && a1.IsAlmostEqualTo(b0, ShortCurveTolerance));
		}
	}
}
