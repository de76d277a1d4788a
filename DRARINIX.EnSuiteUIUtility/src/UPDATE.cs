namespace DRARINIX.EnSuiteUIUtility
{
    //This enum defines different update messages.
    public enum UPDATE_MESSAGE
    {     
        
        /// <summary>
        /// Values are sequential from 0, so inserting a member renumbers every later one; add new
        /// members at the end.
        /// </summary>
        UPDATE_LATEST=0,               //all ready up to date      
	    UPDATE_AVAILABLE,              
        UPDATE_DOWNLOAD_OVER,          //download complete
        UPDATE_DOWNLOAD_STARTED,       //download started
        UPDATE_MERGE_SUCCESS,          //merged
	    UPDATE_RESUME,                 //update resumed
	    UPDATE_RESUME_FAILED,	       // update resume failed
	    UPDATE_CANCELLED,		       //update cancelled	
	    UPDATE_COMPONENT_NOT_AVAILABLE,//component is not avaialble for selected tool	    
	    UPDATE_NO_DOWNLOAD_LIST,       // download file list not available
	    UPDATE_NO_INTERNET_CONNECTION, // no internet connection
	    UPDATE_PROXY_INFORMATION_WRONG,// invalid proxy , auto proxy not available
	    UPDATE_BITS_NOT_STARTED,	   //BITS is not started
	    UPDATE_WEBCLIENT_NOT_STARTED,					    
	    UPDATE_UNKNOWN_ERROR,
	    UPDATE_LOCALXML_NOT_FOUND,
	    UPDATE_MASTERXML_NOT_FOUND,
	    UPDATE_LOCALXML_WRITE_ACCESS_DENIED,	    	    
	    UPDATE_LOCALXML_ERROR,
	    UPDATE_MASTERXML_ERROR,	
        UPDATE_NO_COMPONENT_LIST,
        UPDATE_ADMIN_RIGHTS_REQUIRED,
		UPDATE_IDLE,					//Update operation is idle
		UPDATE_JOBCREATED,
        UPDATE_NOTIFY,
        UPDATE_FULLY_AUTOMATIC,
        UPDATE_LICENSE_NOTAVALIABLE,
        UPDATE_LOCALXML_READ_SUCCESS,
        UPDATE_MAJOR_AVAILABLE,
        UPDATE_FIXCOMPONENTS,
        UPDATE_COMPONENTS,
        UPDATE_COMPLETE,
        UPDATE_NOT_LATEST = UPDATE_AVAILABLE,
        UPDATE_MAJOR_NOTIFICATION_MSG = UPDATE_MAJOR_AVAILABLE
	    }	   

    /// <summary>
    /// Explicit values 0 to 5.
    /// </summary>
    public enum UPDATE_TYPE
    {
        AUTO_UPDATE = 0x00000000,
        MANUAL_UPDATE = 0x00000001,
        FIRST_TIME_INSTALL_UPDATE = 0x00000002,
        RESUME_UPDATE = 0x00000003,
        ERROR_UPDATE = 0x00000004,
        UNKNOWN = 0x00000005,
        ADDREMOVE = 0x00000006,
        MAJOR_UPDATE = 0x00000007,
        FIX_COMPONENTS = 0x00000008
    }

    public delegate void UpdateToolsAndMenus();

    public delegate void DownloadOverEvent(bool bSuccessFlag, string ErrorMessageString);

    public delegate void DownloadProgressEvent(long lCurrentValue, long lMaximumValue, long lCurrentFile, long lTotalFiles);
     
    
    /// <summary>
    /// ShowInUI and writeLog choose independently where the message goes.
    /// </summary>
    public delegate void SetStatusMessage(string Message, bool ShowInUI, bool writeLog);

    
    /// <summary>
    /// CurrCompCount counts progress against nComponents, for example 2 of 5.
    /// </summary>
    public delegate void SetProgressMessage(string Message, string CompName, int CurrCompCount, int nComponents);

    public enum UPDATEFILELIST
    {
        INSERT = 0x00000000,
        /// <summary>
        /// 1 shifted by 0 is 1.
        /// </summary>
        REMOVE = (0x00000001 << 0),
        FILE_SAVED = (0x00000001 << 1)
    };

}
