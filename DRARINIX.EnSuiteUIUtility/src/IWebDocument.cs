/*
 * Contract for a web document: its source URL, opening a URL with a title, a check against recent
 * pages, and whether a navigation ribbon group shows.
 */
using System;

namespace DRARINIX.EnSuiteUIUtility
{
    public interface IWebDocument
    {        
        string SourceURL { get; set; }        
        void OpenURL(String path, String titleName);
        bool CheckForSaveInRecentPages(string sURL);
        bool ShowNavigateRibbonGroup { get; }

    }
}
