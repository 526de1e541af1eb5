using System;
using System.IO;
using PelviVan.Utilities.AppDomainUtils;

namespace PelviVan.Utilities.ErrorLogUtils
{
    /// <summary>
    /// Appends errors to a log file under the per-user data folder.
    /// </summary>
    public class ErrorLogger
    {
        public static void LogError(Exception ex)
        {
            try
            {
                string path = ApplicationData.GetFileName("ErrorLog.txt", ApplicationData.FileExistsAction.None);
                File.AppendAllText(path, DateTime.Now.ToString("s") + " " + ex + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
