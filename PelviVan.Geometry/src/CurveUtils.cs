using Autodesk.Revit.DB;

namespace PelviVan.Geometry
{
	/// <summary>
	/// Curve helpers.
	/// </summary>
	public class CurveUtils
	{
		/// <summary>
		/// The curve's end point 0 or 1.
		/// </summary>
		public static XYZ GetEndPoint(Curve curve, int index)
		{
			return curve.GetEndPoint(index);
		}
	}
}
