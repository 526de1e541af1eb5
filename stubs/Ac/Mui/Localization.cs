// Stand-in for the maker's Ac.Mui library: looks codes up in one English string table.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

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

        /// <summary>
        /// The code's text for the culture (null: the current UI culture), else defaultValue; the
        /// assembly and the two flags change nothing here.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            return Strings.GetString(code, culture ?? CultureInfo.CurrentUICulture) ?? defaultValue;
        }

        /// <summary>
        /// The container and every control inside it whose Text is a code of the table get that
        /// code's text.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            string text = Strings.GetString(container.Text ?? "");
            if (text != null)
            {
                container.Text = text;
            }
            foreach (Control control in container.Controls)
            {
                SetControlsText(control);
            }
        }
    }
}
