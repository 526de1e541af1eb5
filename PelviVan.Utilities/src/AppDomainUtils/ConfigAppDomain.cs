/*
 * Stores session settings as named values on the current AppDomain through SetValue and GetValue,
 * and every other member wraps one of those two with a fixed key. SetValue swallows failures, and
 * GetValue turns a missing value or a read error into the caller's default, so the getters hand
 * back a default such as "" rather than throwing. InitAppDomain writes the product and sub-product
 * keys. The wood framing and documentation checks here read those keys, and so do the path
 * builders in ApplicationData, so InitAppDomain has to run before either gives session-specific
 * answers. The checks compare the sub-product key against fixed strings.
 */
using Ac.Gui.Controls;
using Ac.Products;
using PelviVan.ProgressBar;
using PelviVan.Utilities.SerializationUtils;
using PelviVan.Utilities.XMLUtils;
using System;
using System.Dynamic;
using SysEnv = System.Environment;

namespace PelviVan.Utilities.AppDomainUtils
{
    /// <summary>
    /// Keeps shared settings as string values on the current AppDomain, so every add-in in the same
    /// domain sees the same values for the session.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the "LibraryPathFull" key, which is a different key from the "LibraryPath" one
        /// that SetComponentLibaryPath writes, so a value set there does not show up here.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsTRMF.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsTRMF.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsTRMF.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("PelviVan.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("PelviVan.Domain.LibraryPath", "");
            }
            catch
            {
            }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// A later call with the same code replaces the earlier value. Storing null makes GetValue
        /// treat the key as unset and return its default.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stored value's ToString(), or the default when nothing is stored or reading
        /// throws.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            // Example: GetValue("SmartDockDesiredLanguage", "en") with nothing stored returns
            // "en". A stored non-string object comes back through its ToString(), so the caller
            // gets text, not the original object.
            try
            {
                object data = AppDomain.CurrentDomain.GetData(code);
                if (data != null)
                    return data.ToString();

                return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }
        /// <summary>
        /// True when either the main or the CLT sub-product key is "DOCUMENTATION"; the match is
        /// exact and case-sensitive.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            // Example: a sub-product of "Documentation" or "documentation" does not match. Only
            // the exact upper-case value passes.
            if (GetValue("ApplicationData_SubProductG74TRMF", "") == "DOCUMENTATION")
                return true;


            if (GetValue("ApplicationData_SubProductG74TRMFCLT", "") == "DOCUMENTATION")
                return true;

            return false;
        }

        /// <summary>
        /// Treats both "CLT" and "OAK" as wood framing.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            // Only the main sub-product key is read here; the CLT key that IsSmartDocumentation
            // also checks has no effect on this result.
            if (GetValue("ApplicationData_SubProductG74TRMF", "") == "CLT" || GetValue("ApplicationData_SubProductG74TRMF", "") == "OAK")
                return true;

            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName relies on this to switch to the static sub-product folder.
        /// Either check being true is enough.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;

            if (IsSmartDocumentation())
                return true;

            return false;
        }

        /// <summary>
        /// These key names are public static fields, not constants. Assigning a new value at
        /// runtime sends all later reads and writes in this class to the new key, and values stored
        /// under the old key are no longer found.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";




        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";



        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";




        /// <summary>
        /// Must run before the path helpers, since they read the product keys set here; otherwise
        /// the resource names are used.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG74, string ApplicationData_SubProductG74, string HelpURL)
        {
            try
            {
                // SetValue already catches its own errors, so the outer catch mainly covers
                // Progress.HideCancelButton. If that call throws, the ActiveFunction reset after
                // it is skipped and the previous active function stays.
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.LocalizationLanguage", LocalizationLanguage);
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.HelpURL", HelpURL);

                ConfigAppDomain.SetValue("ApplicationData_ProductG74TRMF", ApplicationData_ProductG74);
                ConfigAppDomain.SetValue("ApplicationData_SubProductG74TRMF", ApplicationData_SubProductG74);

                // Also hides the progress bar's cancel button and clears the active function for
                // the new session.
                Progress.HideCancelButton();

                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.ActiveFunction", "");
            }
            catch (System.Exception)
            {
            }
        }

        

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG74, string ApplicationData_SubProductG74, string HelpURL, string ComponentDisplayName)
        {
            // The display name is written only after the base overload finishes. Because SetValue
            // swallows errors, a failed write leaves GetComponentDisplayName returning "".
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG74, ApplicationData_SubProductG74, HelpURL);
            ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Unlike the other getters, this one falls back to "tools4revit" rather than an empty
            // string when no component name has been set.
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsTRMF.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                string HelpURL = ConfigAppDomain.GetHelpUrl();
                // GetHelpUrl defaults to an empty string, not null, so an empty URL still reaches
                // OpenLink.
                if (HelpURL != null)
                {
                    // Any exception from opening the link is swallowed, so a bad or empty URL
                    // fails silently.
                    HttpLinkLauncher.OpenLink(HelpURL);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                // This key lives under a different prefix from the other component settings, so
                // code reading the unit type must use this exact key.
                ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return ConfigAppDomain.GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Looks up a help URL stored under the component's AppGuid value plus "HelpUrl"; any
        /// missing piece or error gives an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                // Example: an AppGuid parameter with value "abc" makes the lookup key
                // "abcHelpUrl". A null Parameters list throws and ends in the catch, which gives
                // an empty string.
                Parameter parameter = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
                {
                    string helpLink = GetValue(parameter.Value + "HelpUrl", "");

                    if (!string.IsNullOrWhiteSpace(helpLink))
                        return helpLink;
                }
            }
            catch
            {
            }

            return string.Empty;
        }


        /// <summary>
        /// Blank input is stored as "en".
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Whitespace-only input such as " " is also replaced by "en". Any other value is
            // stored as given, without trimming or checking that it is a two-letter code.
            if(string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {

            // When nothing is stored, the default passed in is returned rather than "en", so
            // callers can choose their own fallback.
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // "TOOLS 4 BIM" is returned until a panel name is stored under
            // SmartDockVendorPanelNameDomainKey. No setter for that key appears here, so another
            // caller must write it with SetValue.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }


    }
}
