namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Feature plug-in loaded by name from the application folder and run once.
    /// </summary>
    public interface IAppFeature
    {
        IAppInterface IAPPINTERFACE { set; }
        void Execute();
    }
}
