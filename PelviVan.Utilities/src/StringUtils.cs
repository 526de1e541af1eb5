using System.IO;
using System.Linq;

namespace PelviVan.Utilities
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public class StringUtils
    {
        /// <summary>
        /// Replaces the characters a file name cannot hold with '_', keeping the backslashes that
        /// separate its subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string(fileName.Select(c => c != '\\' && invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// True when text begins with left.
        /// </summary>
        public static bool CompareByLeft(string text, string left)
        {
            return text != null && left != null && text.StartsWith(left);
        }
    }
}
