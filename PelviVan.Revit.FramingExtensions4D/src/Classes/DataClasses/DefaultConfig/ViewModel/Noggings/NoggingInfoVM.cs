namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

/// <summary>
/// One nogging row of a tab; rows after the first are numbered in Roman numerals.
/// </summary>
public class NoggingInfoVM : IRuleParameterExtendedProvider
{
    private static readonly (int Value, string Numeral)[] Numerals =
    {
        (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
        (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I")
    };

    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// "" for the first index (0), then "II", "III" and on.
    /// </summary>
    public static string GetRomanNumberFromIndexSkipFirst(int index)
    {
        if (index <= 0)
        {
            return "";
        }

        var number = index + 1;
        var result = "";
        foreach (var (value, numeral) in Numerals)
        {
            while (number >= value)
            {
                result += numeral;
                number -= value;
            }
        }
        return result;
    }
}
