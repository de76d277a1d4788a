/*
 * Declares the members a product class supplies to the document shell: UI setup, document creation
 * and tracking, product identity and URL strings, licence and key data, and the settings UI. The
 * extension class adds a ShowCustomSettingsUI overload that takes a format name and forwards to
 * the three-argument form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Contract between the document shell and a product class (ApplicationBase and the product's
    /// class derived from it). The members are the ones the product implements and the shell calls.
    /// </summary>
    public interface IAppInterface
    {
        void AddApplicationUI();
        void AddDocument(IDocument document);
        void AddRecentlyusedToolstoToolbarManager(short rbonFile);
        APPLICATIONINVOCATION AppInvokationMethod { get; }
        /// <summary>
        /// A delegate rather than a method: the caller can attach the returned handler to a form's
        /// FormClosing event.
        /// </summary>
        FormClosingEventHandler ApplicationExit { get; }
        /// <summary>
        /// Matches the toolbars manager's ToolClick handler signature, so it can be attached to
        /// that event of ApplicationMenu; InfrastructureItemsToolClick has the same shape.
        /// </summary>
        void ApplicationItemsToolClick(object sender, ToolClickEventArgs e);
        UltraToolbarsManager ApplicationMenu { get; }
        bool ClearKeyStrings();
        XmlDocument CreateApplicationLocalXml();
        /// <summary>
        /// Two overloads: one builds a document from a format processor, the other from a short and
        /// an object array.
        /// </summary>
        IDocument CreateDocument(IFileFormatProcessor processor);
        IDocument CreateDocument(short iParam, object[] parameters);
        void ForceExit();
        ImageList GetAppDocsImageList();
        Image GetAppImageFromResource(string resourceName);
        string GetApplicationBuildDate();
        ApplicationCategory GetApplicationCategory();
        string GetApplicationDocuments();
        string GetApplicationExtensions();
        XmlDocument GetApplicationExtnObject();
        string GetApplicationFeaturesUrlPath();
        string GetApplicationHelpUrlPath();
        string GetApplicationIcon();
        GeneralSettings.LicenseType GetApplicationLicensing();
        string GetApplicationLicenseMoveUrlPath();
        string GetApplicationLicenseUrlPath();
        string GetApplicationLogo();
        string GetApplicationMasterXmlUrlPath();
        string GetApplicationName();
        string GetApplicationSettingsFile();
        string GetApplicationStateInfoXmlUrlPath();
        ThemeName GetApplicationThemeName();
        string GetApplicationTitle();
        string GetApplicationVersion();
        string GetApplicationYearofRelease();
        string GetCompanyNameSalesEmail();
        ArrayList GetDocumentsList();
        ImageList GetInfrastructureImageList();
        /// <summary>
        /// Fills the array passed by reference and reports the outcome as a bool.
        /// </summary>
        bool GetKeyStrings(ref string[] sValue);
        int GetRemainingNumberofDays();
        string GetSupportUrlPath();
        string GetUpdateListUrl();
        string GetWhatIsNewUrl();
        /// <summary>
        /// The params array lets callers pass any number of ints, or none.
        /// </summary>
        bool GetWorkOfflineStatus(params int[] workValue);
        void InfrastructureItemsToolClick(object sender, ToolClickEventArgs e);
        bool IsDocumentOpened(string DocPath, ArrayList docInstances);
        bool IsFullScreenMode { get; }
        bool IsSecureConnectionRequired();
        EventHandler NotifyAppOnDoubleClick { get; }
        void SetActiveDocument(IDocument doc);
        void ShowCustomSettingsUI(string helpFile, string[] headerNames, bool useCommonSettings);
        string ShowPreviewPane();
        void UpdateApplicationMenuItems();
        bool ValidateFile(string filename);
        /// <summary>
        /// Takes several file paths in one call and returns an int; ViewStates is an untyped list.
        /// </summary>
        int ViewFile(string[] filelocation, bool HideViewDoc, ArrayList ViewStates);
    }

    /// <summary>
    /// Call forms that the product does not implement itself.
    /// </summary>
    public static class IAppInterfaceExtensions
    {
        /// <summary>
        /// The format name is also the first entry of headerNames, so the three-argument call
        /// already opens its page.
        /// </summary>
        public static void ShowCustomSettingsUI(this IAppInterface app, string helpFile, string[] headerNames, bool useCommonSettings, string formatName)
        {
            // formatName is not passed on; the other three arguments go through unchanged, so both
            // call forms behave alike.
            app.ShowCustomSettingsUI(helpFile, headerNames, useCommonSettings);
        }
    }
}
