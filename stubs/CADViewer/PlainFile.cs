// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Reads a file plainly: its size, its text (when it is text) and the model names that can be
    /// seen in the text of a few well-known neutral formats.
    /// </summary>
    internal static class PlainFile
    {
        /// <summary>
        /// At most this many bytes are read for the text view.
        /// </summary>
        internal const int MaxTextBytes = 1024 * 1024;

        internal static long GetSize(string file)
        {
            return File.Exists(file) ? new FileInfo(file).Length : 0;
        }

        /// <summary>
        /// Returns the first MaxTextBytes of the file as text, or null when the file is missing or
        /// holds NUL bytes (binary).
        /// </summary>
        internal static string ReadText(string file)
        {
            if (!File.Exists(file))
                return null;

            byte[] buffer;
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                int length = (int)Math.Min(stream.Length, MaxTextBytes);
                buffer = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(buffer, read, length - read);
                    if (n <= 0)
                        break;
                    read += n;
                }
            }
            if (Array.IndexOf(buffer, (byte)0) >= 0)
                return null;
            return Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Fills models with the model names the text shows (STEP PRODUCT names, STL solids, OBJ
        /// objects); with none found the file name stands for the single model.
        /// </summary>
        internal static void FindModels(string file, string text, ArrayList models)
        {
            if (text != null)
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                string pattern = null;
                if (ext == ".stp" || ext == ".step")
                    pattern = @"PRODUCT\s*\(\s*'([^']*)'";
                else if (ext == ".stl")
                    pattern = @"^\s*solid\s+(.+?)\s*$";
                else if (ext == ".obj")
                    pattern = @"^\s*o\s+(.+?)\s*$";

                if (pattern != null)
                {
                    foreach (Match match in Regex.Matches(text, pattern, RegexOptions.Multiline))
                    {
                        string name = match.Groups[1].Value.Trim();
                        if (name.Length > 0 && !models.Contains(name))
                            models.Add(name);
                    }
                }
            }
            if (models.Count == 0)
                models.Add(Path.GetFileNameWithoutExtension(file));
        }

        internal static string FormatSize(long size)
        {
            return size.ToString("N0") + " bytes";
        }
    }
}
