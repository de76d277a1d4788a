using System.Windows.Forms;

// Base interface for all doc features.
namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Pair each AttachCallBackFunction call with DetactCallBackFunction so that no handler stays
    /// subscribed to the feature's events.
    /// </summary>
    public interface IDocument
    {
        #region INTERFACE_METHODS
        /// <summary>
        /// Returns a short, matching IFileFormatProcessor.GetDocumentType.
        /// </summary>
        short GetDocumentType();
        bool ShowDocument();

        //Handles  attaching Callbcak events for the Feature
        void AttachCallBackFunction();
        // Handles detacting Callbcak events for the Feature
        void DetactCallBackFunction();
        //Get the base name icon for the Feature tab.Used by FeatureTab Manager while creating a tab.
        string GetIcon();

        //Indicates if the Feature be opened in the new tab or in the same tab old tab in case of multitab mode.
        bool ShowInNewTab { get; set; }

        //CAD document property. Used to maintain each documents individual properties. 
        string DocumentName { get; set; }

        //Individual features should decide what initial settings they need during active doc change events
        void InitializeDocumentProperties();
        //Individual features should decide what initial settings they need while getting closed
        void ClearDocumentProperties();

        void RefreshDisplay();
        //Logic to be added when UI is closing
        void FormClosingMethod(object sender, FormClosingEventArgs e);

        bool IsActiveTab { get; set; }

        /// <summary>
        /// Both property delegates are get-only; callers invoke them rather than replace them.
        /// </summary>
        SetDocumentProperties SetProperty { get; }

        StoreDocumentProperties StoreProperty { get; }

        bool PreProcessDocument();

        void CloseDocument();
        #endregion
    }
}
