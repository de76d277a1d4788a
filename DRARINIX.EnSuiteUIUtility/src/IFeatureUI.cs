using Infragistics.Win.UltraWinToolbars;


namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Interface every feature UI implements
    /// </summary>
    public interface IFeatureUI
    {
        string GetFeatureName();
        string GetFeatureType();
        void OkButtonClicked();
        void CancelButtonClicked();
        void HelpButtonClicked();
        bool HasUI();
        bool IsFeatureUIDocked();
        bool IsTreeFeatureTool();
        //For features which needs redraw like transform,Take them all to this one function so that it is easy.
        void ReDraw();
        /// <summary>
        /// Core-profile counterpart of ReDraw; call it only for features whose
        /// IsSupportedInCoreProfileMode returns true.
        /// </summary>
        void Redraw_CoreProfile();
        bool IsSupportedInCoreProfileMode();
        //returns if validation is a success or a failure.Error handling included.
        int ValidateInput();

        //Any pre-requisute for feature like Display mode can be done in this function.Does not do PickProcessing.This is for actual feature operation
        void Initialize();
        //End operations like releseing DocumentPickHandler objects 
        void End();
        //CAD document property. Used to maintain each documents individual properties

        IDocument Document { get; set; }

        //Returns the subtoolbar tool for the featureUI.Eg for arrange components it returns attributes and relaionship tools
        string GetSubToolbar();

        string GetDisplayTitle();

        int GetFeatureUIHeight();

        bool IsSubToolbarMultiSelect();

        bool ShowSubToolbar();

        /// <summary>
        /// checkedState carries the tool's checked state, so a single call covers both checking and
        /// unchecking.
        /// </summary>
        void SetSubOption(string subOption, bool checkedState);
    }
}
