/*
 * Two settings contracts: ISettings reads, saves and restores settings and locates the settings
 * file and the UI assembly and class that edit them; ISettingsUI supplies pages and commits or
 * restores the edited values.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    using System.Collections;
    using System.Windows.Forms;
   




    public interface  ISettings   
    {
       
 
         ISettingsUI  GetSettingsUI();       
         void ReadSettings() ;
         void SaveSettings() ;
         void Exit() ;
         void RestoreSettings();
         string GetSettingsFileDll() ;
         string GetSettingsFilePath();
         string GetSettingsFileName();
         string GetSettingsUIClassName();
         string GetSettingsUIDll();
         bool  GetShowUIStatus();
    }   
  
    public interface  ISettingsUI   
    {
         ArrayList GetSettingsPages() ;
         bool SaveValues() ;
          void RestoreUISettings();

    }   
  
}
