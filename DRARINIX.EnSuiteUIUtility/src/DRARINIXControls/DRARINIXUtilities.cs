/*
 * Gets a small bitmap for a file from the Windows shell by its extension alone. It falls back to
 * the icon of the file itself when the shell call yields no icon or its library or entry point is
 * missing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Icon helpers.
    /// </summary>
    public static class DRARINIXUtilities
    {
        /// <summary>
        /// Laid out to match the shell's SHFILEINFO; the 260- and 80-character buffers are the
        /// fixed sizes that structure declares.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint SHGFI_ICON = 0x000000100;
        private const uint SHGFI_SMALLICON = 0x000000001;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Small icon the shell shows for files of this file's extension; the file need not exist.
        /// Returns null when no icon can be had (for example where there is no Windows shell).
        /// </summary>
        public static Bitmap IconFromFileExtension(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return null;

            try
            {
                SHFILEINFO info = new SHFILEINFO();
                // Only the extension is passed. SHGFI_USEFILEATTRIBUTES makes the shell answer
                // from that extension and FILE_ATTRIBUTE_NORMAL without accessing the file, so a
                // missing file still gets an icon.
                IntPtr result = SHGetFileInfo(Path.GetExtension(filePath), FILE_ATTRIBUTE_NORMAL, ref info,
                    (uint)Marshal.SizeOf(info), SHGFI_ICON | SHGFI_SMALLICON | SHGFI_USEFILEATTRIBUTES);
                if (result != IntPtr.Zero && info.hIcon != IntPtr.Zero)
                {
                    using (Icon icon = Icon.FromHandle(info.hIcon))
                    {
                        Bitmap bitmap = icon.ToBitmap();
                        // The shell hands over an icon handle that must be freed with DestroyIcon.
                        // The bitmap is copied out first, so it stays valid after the handle is
                        // destroyed.
                        DestroyIcon(info.hIcon);
                        return bitmap;
                    }
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }

            // Reached when the shell gave no icon or could not be called. This path needs the file
            // to exist; otherwise null is returned.
            if (File.Exists(filePath))
            {
                Icon associated = Icon.ExtractAssociatedIcon(filePath);
                if (associated != null)
                    return associated.ToBitmap();
            }
            return null;
        }
    }
}
