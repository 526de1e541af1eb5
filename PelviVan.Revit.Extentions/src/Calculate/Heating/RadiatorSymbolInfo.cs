/*
 * Holds a Revit family symbol together with a power and a length value, and formats all three as a
 * semicolon-separated string.
 */
using Autodesk.Revit.DB;

namespace PelviVan.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // The symbol must be non-null here because its Id is read, and the doubles are
            // formatted with the current culture.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
