using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// ZipApi class contains methods for zipping/unzipping operations using ZIPDLL 
    /// </summary>
    public class ZipApi
    {
        #region DLL methods
        #region Zip DLL operations
        /// <summary>
        /// Ansi marshalling passes the path to the native side as an ANSI string.
        /// </summary>
        [DllImport("zlib.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr zipOpen(string pathName, int append);

        [DllImport("zlib.dll")]
        static extern int zipClose(
        IntPtr zipFile,
          string comment);
        [DllImport("zlib.dll")]
        static extern int zipOpenNewFileInZip(
        IntPtr zipFile,
        string fileName,
        ref zipFileInfo fileInfo,
        string field1,
        uint f1,
        string field2,
        uint f2,
        string comment,
        int method,
        int level);
        [DllImport("zlib.dll")]
        static extern IntPtr zipWriteInFileInZip(
                  IntPtr zipFile,
                  byte[] buffer,
                  int len);
        #endregion
        #endregion

        // Compression method and level passed to the DLL
        private const int Z_DEFLATED = 8;
        private const int Z_BEST_COMPRESSION = 9;

        // File name of the Zip file that will be created
        private string m_OutputZipFilePath;

        #region constructors and destructors
        /// <summary>
        /// Initializes the ZipAPI class
        /// </summary>
        public ZipApi()
        {
        }

        /// <summary>
        /// Initializes the ZipAPI class with the zip file path
        /// </summary>
        public ZipApi(string OutputZipFilePath)
        {
            m_OutputZipFilePath = OutputZipFilePath;
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Returns a zip file path within the temporary directory that does not exist yet.
        /// The name is taken from the inputted file with a .zip extension and, if needed,
        /// a filename ending with a number.
        /// </summary>
        public string CreateZipFile(string inputFileName)
        {
            int number = 1;
            const string extension = ".zip";
            string outputFileName;

            // create outputfilename corresponding to the inputFileName
            string path = System.IO.Path.GetTempPath();
            string tempInputFile = Path.GetFileNameWithoutExtension(inputFileName);
            outputFileName = Path.Combine(path, tempInputFile + extension);

            // Numbering starts at 1 and only begins once the plain name is taken, so "report.txt"
            // gives "report.zip", then "report_1.zip", "report_2.zip" and so on. The first free
            // name wins.
            if (File.Exists(outputFileName))
            {
                // outputfilename already exist - so edit name
                do //modify filename if already exists
                {
                    StringBuilder str = new StringBuilder();
                    str.Append(tempInputFile + "_" + number + extension);
                    outputFileName = Path.Combine(path, str.ToString());
                    number++;
                } while (System.IO.File.Exists(outputFileName) == true);
            }

            return outputFileName;
        }
        #endregion

        #region member methods
        /// <summary>
        /// ZIP files from the outPutFilesList into a single ZIP file.
        /// Returns the path of the output zip file, or null if an existing one could not be deleted.
        /// </summary>
        public string ZipFiles(ArrayList outputFilesList)
        {
            // An empty list throws here, because the first entry supplies the default archive
            // name.
            string inputFileName = outputFilesList[0].ToString();
            string path = Path.GetDirectoryName(inputFileName);

            IntPtr zip;
            // The chosen path is stored in the field, so later calls on the same instance reuse it
            // and overwrite that archive instead of picking a new name.
            if (m_OutputZipFilePath == null)
                m_OutputZipFilePath = CreateZipFile(inputFileName);

            // Remove an existing zip file before creating a new one
            if (File.Exists(m_OutputZipFilePath) == true)
            {
                try
                {
                    File.Delete(m_OutputZipFilePath);
                }
                catch
                {
                    // Callers must handle null, which means the old archive is still in place and
                    // nothing was written.
                    return null;
                }
            }
            // Close releases the .NET handle straight away so the native library can open the
            // empty file itself.
            File.Create(m_OutputZipFilePath).Close();

            // Open Zip file
            zip = zipOpen(m_OutputZipFilePath, 0);

            foreach (object fileOrFolder in outputFilesList)
            {
                string inputName = fileOrFolder.ToString();
                // Entries that are not existing files, such as folders or missing paths, are
                // skipped without notice.
                if (File.Exists(inputName))
                {
                    // Folder parts are dropped, so two inputs with the same file name in different
                    // folders get the same entry name in the archive.
                    string filenamewithoutfolder = Path.GetFileName(inputName);
                    // add the file 
                    AddFileToZip(zip, filenamewithoutfolder, inputName);
                }
            }

            // Close the Zip file
            zipClose(zip, null);

            return m_OutputZipFilePath;
        }

        /// <summary>
        /// Adds a file to the ZIP file specified by the handle. Specifies where it will be placed in 
        /// the zip hierarchy and the actual file itself.
        /// </summary>
        private void AddFileToZip(IntPtr handle, string filenameonly, string fileName)
        {
            zipFileInfo info = new zipFileInfo();
            DateTime now = DateTime.Now;
            info.dosDate = (UIntPtr)(uint)(((now.Year - 1980) << 25) | (now.Month << 21) | (now.Day << 16) | (now.Hour << 11) | (now.Minute << 5) | (now.Second / 2));
            info.externalFileAttributes = UIntPtr.Zero;
            info.internalFileAttributes = UIntPtr.Zero;

            // Create place where file will be placed in the zip hierarchy
            zipOpenNewFileInZip(
              handle,
              filenameonly,
              ref info,
              null,
              0,
              null,
              0,
              null,
              Z_DEFLATED,
              Z_BEST_COMPRESSION);

            // Add file to newly created place
            FileStream oFile = System.IO.File.OpenRead(fileName);
            // The whole file is loaded into memory in one buffer before it is passed to the DLL.
            byte[] data = new byte[oFile.Length];
            oFile.Read(data, 0, data.Length);
            oFile.Close();

            // Add file to Zip file
            zipWriteInFileInZip(handle, data, data.Length);
        }
        #endregion

        #region internal structures
        // Layout of minizip's zip_fileinfo: tm_zip (six C unsigned ints), then three C unsigned longs
        // (pointer-sized on 32-bit Windows and 64-bit Linux). A non-zero dosDate is used as the stamp.
        private struct zipFileInfo
        {
            public uint tm_sec, tm_min, tm_hour, tm_mday, tm_mon, tm_year;
            public UIntPtr dosDate;
            public UIntPtr internalFileAttributes;
            public UIntPtr externalFileAttributes;
        }
        #endregion

    }
}
