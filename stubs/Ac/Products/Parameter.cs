// Stand-in for the maker's Ac.Products library: one key and value of a component.
namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
