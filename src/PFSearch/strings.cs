using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace PFSearch
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal sealed class strings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal strings()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("PFSearch.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string BadInternetConnection
        {
            get { return ResourceManager.GetString("BadInternetConnection", resourceCulture); }
        }

        internal static string CheckCancelled
        {
            get { return ResourceManager.GetString("CheckCancelled", resourceCulture); }
        }

        internal static string CheckFinished
        {
            get { return ResourceManager.GetString("CheckFinished", resourceCulture); }
        }

        internal static string CheckedSource
        {
            get { return ResourceManager.GetString("CheckedSource", resourceCulture); }
        }

        internal static string DemoLaunchLimitAlert
        {
            get { return ResourceManager.GetString("DemoLaunchLimitAlert", resourceCulture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string ErrorOpeningFile
        {
            get { return ResourceManager.GetString("ErrorOpeningFile", resourceCulture); }
        }

        internal static string FileAlredyInUse
        {
            get { return ResourceManager.GetString("FileAlredyInUse", resourceCulture); }
        }

        internal static string LicenseServerConnectionError
        {
            get { return ResourceManager.GetString("LicenseServerConnectionError", resourceCulture); }
        }

        internal static string OneCheckAllowedAlert
        {
            get { return ResourceManager.GetString("OneCheckAllowedAlert", resourceCulture); }
        }

        internal static string Others
        {
            get { return ResourceManager.GetString("Others", resourceCulture); }
        }

        internal static string PercentagePlagiarism
        {
            get { return ResourceManager.GetString("PercentagePlagiarism", resourceCulture); }
        }

        internal static string ReportTitle
        {
            get { return ResourceManager.GetString("ReportTitle", resourceCulture); }
        }

        internal static string Sources
        {
            get { return ResourceManager.GetString("Sources", resourceCulture); }
        }

        internal static string ThankYou
        {
            get { return ResourceManager.GetString("ThankYou", resourceCulture); }
        }

        internal static string TotalPlagiarizedContent
        {
            get { return ResourceManager.GetString("TotalPlagiarizedContent", resourceCulture); }
        }

        internal static string TrayIconChecked
        {
            get { return ResourceManager.GetString("TrayIconChecked", resourceCulture); }
        }

        internal static string TrayIconText
        {
            get { return ResourceManager.GetString("TrayIconText", resourceCulture); }
        }

        internal static string searchEngineNotification
        {
            get { return ResourceManager.GetString("searchEngineNotification", resourceCulture); }
        }
    }
}
