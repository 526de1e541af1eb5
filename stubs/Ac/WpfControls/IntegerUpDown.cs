// Stand-in for the maker's Ac.WpfControls library: the integer up-down control, a plain class with its constructor.
namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}
