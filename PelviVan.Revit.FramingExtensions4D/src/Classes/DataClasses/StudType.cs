namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;

/// <summary>
/// The kind of a framing member.
/// </summary>
public enum StudType
{
    INVALID,
    TopStud,
    BottomStud,
    BottomStudCompound,
    VerticalStud,
    NoggingStud,
    HeaderStud,
    TopSupportHeaderStud,
    KingStud,
    TrimmerStud,
    TopTrimmerStud,
    BottomTrimmerStud,
    TopCrippleStud,
    BottomCripleStud,
    SillStud
}
