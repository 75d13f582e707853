/*
 * User-scoped settings kept between runs through ApplicationSettingsBase. Each property reads and
 * writes the base indexer under its own name and unboxes the stored value. The DefaultSettingValue
 * attribute gives the value used when nothing has been saved. All code shares one synchronized
 * instance, Default. Save writes every value back through the indexer before the base save, so
 * settings still at their defaults are stored as explicit values. LicenseManager and
 * ResultShingleDbLookup read their server address, connection string and launch count from
 * Default.
 */
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace PlagiarismFinder.Properties
{
    /// <summary>
    /// The user's settings, saved between runs.
    /// </summary>
    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a wrapper whose member access is locked, so threads can share the
        /// one instance.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller shares this instance, so a value set anywhere is seen everywhere and is
        /// written by any Save call.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono's settings file writes a setting still at its default as an empty value, which then
        /// loads as empty, so every setting is written as set. (It saves nothing at all where the
        /// program's config file holds the defaults too: they stand in the attributes alone.)
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                // The getter returns the stored value or the attribute default, and the setter
                // marks it as changed, so base.Save writes it.
                this[property.Name] = this[property.Name];
            }
            // Runs after the loop, so every value marked there is included.
            base.Save();
        }

        /// <summary>
        /// The indexer key in each getter and setter must equal the property name, because the
        /// settings provider stores the value under that name.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useAsk
        {
            get { return (bool)this["useAsk"]; }
            set { this["useAsk"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useGoogle
        {
            get { return (bool)this["useGoogle"]; }
            set { this["useGoogle"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useYahoo
        {
            get { return (bool)this["useYahoo"]; }
            set { this["useYahoo"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useBing
        {
            get { return (bool)this["useBing"]; }
            set { this["useBing"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useGbooks
        {
            get { return (bool)this["useGbooks"]; }
            set { this["useGbooks"] = value; }
        }

        /// <summary>
        /// The only one of the seven use flags whose default is False.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool usegSchool
        {
            get { return (bool)this["usegSchool"]; }
            set { this["usegSchool"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useWiki
        {
            get { return (bool)this["useWiki"]; }
            set { this["useWiki"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public int checkIntensity
        {
            get { return (int)this["checkIntensity"]; }
            set { this["checkIntensity"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("5")]
        public int accuracy
        {
            get { return (int)this["accuracy"]; }
            set { this["accuracy"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool autosaveReport
        {
            get { return (bool)this["autosaveReport"]; }
            set { this["autosaveReport"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string autosaveReportFolder
        {
            get { return (string)this["autosaveReportFolder"]; }
            set { this["autosaveReportFolder"] = value; }
        }

        /// <summary>
        /// If passed to LocalizationHelper.ApplyCulture, this must be a culture name CultureInfo
        /// accepts, or construction throws there.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("en-US")]
        public string locale
        {
            get { return (string)this["locale"]; }
            set { this["locale"] = value; }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool useDifferentColors
        {
            get { return (bool)this["useDifferentColors"]; }
            set { this["useDifferentColors"] = value; }
        }

        /// <summary>
        /// ResultShingleDbLookup.PerformLookup opens a new connection with this string on every
        /// call.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("Host=localhost;Port=5432;Username=pfsearch;Password=pfsearch;Database=pfsearch")]
        public string IndexConnectionString
        {
            get { return (string)this["IndexConnectionString"]; }
            set { this["IndexConnectionString"] = value; }
        }

        /// <summary>
        /// LicenseManager.CheckLicense appends a ?serial= query with the hex serial directly to
        /// this value, as it stands.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("http://127.0.0.1:8766/")]
        public string LicenseServerUrl
        {
            get { return (string)this["LicenseServerUrl"]; }
            set { this["LicenseServerUrl"] = value; }
        }

        /// <summary>
        /// CheckLicense increments and saves this value at each launch, then gives 10 minus it as
        /// trial launches left. For example, the third launch leaves 7, and the eleventh gives -1.
        /// </summary>
        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0")]
        public int LaunchCount
        {
            get { return (int)this["LaunchCount"]; }
            set { this["LaunchCount"] = value; }
        }
    }
}
