namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Represents a file information.
    /// </summary>
    public class BitsFileInfo
    {
        #region Field(s)
        /// <summary>
        /// Read-only after construction. Neither constructor checks the names for null or format.
        /// </summary>
        _BG_FILE_INFO fileInfo;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BitsFileInfo"/> class
        /// using the specified file information.
        /// </summary>
        /// <param name="fileInfo">The file information.</param>
        internal BitsFileInfo(_BG_FILE_INFO fileInfo)
        {
            this.fileInfo = fileInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BitsFileInfo"/> class
        /// using the specified remote name and local name the file.
        /// </summary>
        /// <param name="remoteName">The remote name of the file.</param>
        /// <param name="localName">The local name of the file.</param>
        public BitsFileInfo(string remoteName, string localName)
        {
            // Both names are stored exactly as given.
            fileInfo = new _BG_FILE_INFO();
            fileInfo.RemoteName = remoteName;
            fileInfo.LocalName = localName;
        }

        /// <summary>
        /// Gets the remote name of the file.
        /// </summary>
        public string RemoteName
        {
            get { return fileInfo.RemoteName; }
        }

        /// <summary>
        /// Gets the local name of the file.
        /// </summary>
        public string LocalName
        {
            get { return fileInfo.LocalName; }
        }

        /// <summary>
        /// Gets the instance of <see cref="_BG_FILE_INFO"/>.
        /// </summary>
        internal _BG_FILE_INFO _BG_FILE_INFO
        {
            // Exposes the raw value to code inside this assembly.
            get { return fileInfo; }
        }
    }
}
