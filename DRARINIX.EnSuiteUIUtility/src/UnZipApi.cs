/*
 * Extracts every entry of a zip archive through minizip calls in zlib.dll. UnZipFolder picks the
 * output folder, opens the archive and walks its entries with unzGoToFirstFile and
 * unzGoToNextFile, stopping at the first entry ExtractCurrentFile cannot write. One unmanaged info
 * block is reused for every entry, and it and the archive handle are released in a finally.
 * ExtractCurrentFile reads the entry name, makes folders, and copies the data in 64 KB chunks
 * between unzOpenCurrentFile and unzCloseCurrentFile.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Unzipping half of ZipApi, through the same zip library (minizip functions of zlib.dll).
    /// </summary>
    public class UnZipApi
    {
        #region DLL methods
        [DllImport("zlib.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr unzOpen(string path);

        [DllImport("zlib.dll")]
        static extern int unzClose(IntPtr file);

        [DllImport("zlib.dll")]
        static extern int unzGoToFirstFile(IntPtr file);

        [DllImport("zlib.dll")]
        static extern int unzGoToNextFile(IntPtr file);

        // The size arguments are C unsigned long values.
        [DllImport("zlib.dll")]
        static extern int unzGetCurrentFileInfo(
            IntPtr file,
            IntPtr pfile_info,
            byte[] szFileName,
            UIntPtr fileNameBufferSize,
            IntPtr extraField,
            UIntPtr extraFieldBufferSize,
            IntPtr szComment,
            UIntPtr commentBufferSize);

        [DllImport("zlib.dll")]
        static extern int unzOpenCurrentFile(IntPtr file);

        [DllImport("zlib.dll")]
        static extern int unzReadCurrentFile(IntPtr file, byte[] buf, uint len);

        [DllImport("zlib.dll")]
        static extern int unzCloseCurrentFile(IntPtr file);
        #endregion

        private const int UNZ_OK = 0;
        /// <summary>
        /// Scratch space for the entry info minizip writes; this code never reads it, and one block
        /// serves every entry.
        /// </summary>
        private const int FILE_INFO_BUFFER_SIZE = 256;
        /// <summary>
        /// Names longer than the buffer come back cut; with no zero byte in it, the whole buffer is
        /// taken as the name.
        /// </summary>
        private const int NAME_BUFFER_SIZE = 1024;

        /// <summary>
        /// Extraction option: extract into the program folder (component packages: the entries are paths
        /// under the program folder, which MSIClassUpDateManager's uninstall removes again). Without it,
        /// the files go to the temporary folder, in a folder named after the zip file.
        /// </summary>
        public const int EXTRACT_BESIDE_ZIP = 1;

        public UnZipApi()
        {
        }

        /// <summary>
        /// Extracts every entry of the zip file, keeping the folders stored in it. Returns false
        /// when the zip cannot be opened or an entry cannot be written.
        /// </summary>
        public bool UnZipFolder(string zipFilePath, params int[] options)
        {
            if (string.IsNullOrEmpty(zipFilePath) || !File.Exists(zipFilePath))
                return false;

            string outputFolder;
            // Options is null only when a caller passes null explicitly. Without the option,
            // C:\data\parts.zip extracts to a folder named parts in the temporary folder.
            if (options != null && Array.IndexOf(options, EXTRACT_BESIDE_ZIP) >= 0)
                outputFolder = System.Windows.Forms.Application.StartupPath;
            else
                outputFolder = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(zipFilePath));

            IntPtr zip;
            try
            {
                // A missing zlib.dll or export is reported as false rather than thrown.
                zip = unzOpen(zipFilePath);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            if (zip == IntPtr.Zero)
                return false;

            bool result = true;
            IntPtr fileInfo = Marshal.AllocHGlobal(FILE_INFO_BUFFER_SIZE);
            try
            {
                if (!Directory.Exists(outputFolder))
                    Directory.CreateDirectory(outputFolder);

                // Any status but UNZ_OK, including the end-of-list code, ends the walk; an empty
                // archive leaves an empty output folder and returns true.
                int status = unzGoToFirstFile(zip);
                while (status == UNZ_OK)
                {
                    if (!ExtractCurrentFile(zip, fileInfo, outputFolder))
                    {
                        result = false;
                        break;
                    }
                    status = unzGoToNextFile(zip);
                }
            }
            catch (IOException)
            {
                result = false;
            }
            catch (UnauthorizedAccessException)
            {
                result = false;
            }
            finally
            {
                Marshal.FreeHGlobal(fileInfo);
                unzClose(zip);
            }
            return result;
        }

        private bool ExtractCurrentFile(IntPtr zip, IntPtr fileInfo, string outputFolder)
        {
            byte[] nameBuffer = new byte[NAME_BUFFER_SIZE];
            if (unzGetCurrentFileInfo(zip, fileInfo, nameBuffer, new UIntPtr((uint)nameBuffer.Length),
                IntPtr.Zero, UIntPtr.Zero, IntPtr.Zero, UIntPtr.Zero) != UNZ_OK)
                return false;

            int nameLength = Array.IndexOf(nameBuffer, (byte)0);
            if (nameLength < 0)
                nameLength = nameBuffer.Length;
            string entryName = Encoding.UTF8.GetString(nameBuffer, 0, nameLength);
            // An entry with an empty name is skipped and counts as success.
            if (entryName.Length == 0)
                return true;

            // Both separators map to the platform one, so docs\a/b.txt becomes docs\a\b.txt under
            // the output folder on Windows.
            string relative = entryName.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar);
            string target = Path.Combine(outputFolder, relative);

            // Folder entries end with a separator.
            if (entryName.EndsWith("/") || entryName.EndsWith("\\"))
            {
                Directory.CreateDirectory(target);
                return true;
            }

            // Parent folders are made here, as an archive need not hold folder entries, or may
            // list them after their files.
            string folder = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            if (unzOpenCurrentFile(zip) != UNZ_OK)
                return false;
            try
            {
                byte[] buffer = new byte[64 * 1024];
                using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
                {
                    int read;
                    // unzReadCurrentFile gives the byte count, 0 at the end of the entry, or a
                    // negative error code.
                    while ((read = unzReadCurrentFile(zip, buffer, (uint)buffer.Length)) > 0)
                        output.Write(buffer, 0, read);
                    if (read < 0)
                        return false;
                }
            }
            finally
            {
                // Runs on every exit, including the false return and exceptions, so the entry is
                // closed before the next unzGoToNextFile.
                unzCloseCurrentFile(zip);
            }
            return true;
        }
    }
}
