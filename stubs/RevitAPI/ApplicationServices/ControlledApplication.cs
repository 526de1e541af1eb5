// Stand-in for the host program's API (Autodesk.Revit.ApplicationServices): keeps the library paths.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy of the library paths; changes reach the host only through SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}
