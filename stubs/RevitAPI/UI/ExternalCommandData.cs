// Stand-in for the host program's API (Autodesk.Revit.UI): what the host hands a command it starts.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; }

        public IDictionary<string, string> JournalData { get; set; } = new Dictionary<string, string>();
    }
}
