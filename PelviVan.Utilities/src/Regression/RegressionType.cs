/*
 * The three regression kinds: linear, logarithmic and power.
 */
namespace PelviVan.Utilities.Regression
{
	public enum RegressionType
	{
		Linear,
		Logarithmic,
		Power
	}
}
