// Stand-in for the maker's Ac.Mui library: looks codes up in one English string table.
using System.Resources;

namespace Ac.Mui
{
    public class Localization
    {
        private static readonly ResourceManager Strings = new ResourceManager("Ac.Mui.Strings", typeof(Localization).Assembly);

        /// <summary>
        /// The code's text, else the code itself.
        /// </summary>
        public static string GetString(string code)
        {
            return GetString(code, code);
        }

        /// <summary>
        /// The code's text, else defaultValue.
        /// </summary>
        public static string GetString(string code, string defaultValue)
        {
            return Strings.GetString(code) ?? defaultValue;
        }
    }
}
