using System.IO;

namespace PelviVan.Utilities.FileUtils
{
    /// <summary>
    /// File name helpers.
    /// </summary>
    public class FileNameUtils
    {
        /// <summary>
        /// A file name that no file holds yet, in the same folder as path.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);

            int index = 1;
            string tempPath;
            do
            {
                tempPath = Path.Combine(folder, name + "_tmp" + index + extension);
                index++;
            } while (File.Exists(tempPath));

            return tempPath;
        }
    }
}
