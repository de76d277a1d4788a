/*
 * Owns the shared file list and its icon cache, and remembers the folder that ShowFolder last
 * listed. Derived panes choose what to list by calling ShowFolder or overriding OnFolderActivated,
 * and receive opened files through the abstract OpenFiles. Activating a single folder item enters
 * it. Every other activation, and each menu command, gathers the selected existing files and
 * passes them on, forcing quick view when IsQuickViewOnly is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Common part of the folder browsing panes: a list of the files of the current folder.
    /// Double-click or Enter opens the selected files; the context menu offers Open and Quick
    /// View (Open is hidden when only quick view is allowed). Opening goes through OpenFiles,
    /// which the panes forward to their documentOpen event.
    /// </summary>
    public abstract class DRARINIXFolderPaneBase : UserControl
    {
        protected readonly ListView m_fileList;
        private readonly ImageList m_images;
        private readonly ToolStripMenuItem m_openItem;
        private bool m_isQuickViewOnly = false;
        private string m_currentFolder;

        protected DRARINIXFolderPaneBase()
        {
            m_images = new ImageList();
            m_images.ColorDepth = ColorDepth.Depth32Bit;
            m_images.ImageSize = new Size(16, 16);
            m_images.Images.Add("folder", CreateFolderImage());

            m_fileList = new ListView();
            m_fileList.Dock = DockStyle.Fill;
            m_fileList.View = View.List;
            m_fileList.SmallImageList = m_images;
            m_fileList.MultiSelect = true;
            m_fileList.HideSelection = false;
            m_fileList.ItemActivate += new EventHandler(FileList_ItemActivate);

            ContextMenuStrip menu = new ContextMenuStrip();
            m_openItem = new ToolStripMenuItem("Open", null, delegate { OpenSelected(false); });
            menu.Items.Add(m_openItem);
            menu.Items.Add(new ToolStripMenuItem("Quick View", null, delegate { OpenSelected(true); }));
            menu.Opening += delegate(object sender, System.ComponentModel.CancelEventArgs e)
            {
                m_openItem.Visible = !m_isQuickViewOnly;
                // The menu does not open when no selected item is an existing file, for example
                // when only folders are selected.
                e.Cancel = SelectedFiles().Length == 0;
            };
            m_fileList.ContextMenuStrip = menu;
        }

        private static Bitmap CreateFolderImage()
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.Goldenrod, 1, 3, 6, 2);
                g.FillRectangle(Brushes.Gold, 1, 5, 14, 9);
                g.DrawRectangle(Pens.DarkGoldenrod, 1, 5, 13, 8);
            }
            return bitmap;
        }

        /// <summary>
        /// When set, files are opened only in quick view.
        /// </summary>
        public bool IsQuickViewOnly
        {
            get { return m_isQuickViewOnly; }
            set { m_isQuickViewOnly = value; }
        }

        protected string CurrentFolder
        {
            get { return m_currentFolder; }
        }

        protected abstract void OpenFiles(string[] files, bool isQuickView);

        /// <summary>
        /// Lists the sub folders (when showFolders is set) and the files of the folder.
        /// </summary>
        protected void ShowFolder(string folder, bool showFolders)
        {
            m_fileList.BeginUpdate();
            m_fileList.Items.Clear();
            // The folder is recorded before the checks, so CurrentFolder holds it even when it is
            // null, missing or unreadable and the list stays empty.
            m_currentFolder = folder;
            try
            {
                if (folder != null && Directory.Exists(folder))
                {
                    if (showFolders)
                    {
                        foreach (string dir in Directory.GetDirectories(folder))
                        {
                            // Folder items carry their full path in Tag, which is how
                            // FileList_ItemActivate tells them apart from files.
                            ListViewItem item = new ListViewItem(Path.GetFileName(dir), "folder");
                            item.Tag = dir;
                            m_fileList.Items.Add(item);
                        }
                    }
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        ListViewItem item = new ListViewItem(Path.GetFileName(file), GetImageKey(file));
                        item.Tag = file;
                        m_fileList.Items.Add(item);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
            // EndUpdate comes after the catches, so an unreadable folder still ends the update
            // begun above; a partly read folder keeps the items added before the error.
            m_fileList.EndUpdate();
        }

        private string GetImageKey(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (!m_images.Images.ContainsKey(ext))
            {
                Bitmap icon = DRARINIX.EnSuiteUIUtility.DRARINIXUtilities.IconFromFileExtension(file);
                // With no icon found, the item gets a null key and shows no image; the extension
                // is not cached, so the lookup runs again for the next such file.
                if (icon == null)
                    return null;
                m_images.Images.Add(ext, icon);
            }
            return ext;
        }

        private string[] SelectedFiles()
        {
            List<string> files = new List<string>();
            foreach (ListViewItem item in m_fileList.SelectedItems)
            {
                string path = item.Tag as string;
                // Only existing files are returned; folders and entries deleted since the listing
                // are dropped.
                if (path != null && File.Exists(path))
                    files.Add(path);
            }
            return files.ToArray();
        }

        private void OpenSelected(bool quickView)
        {
            string[] files = SelectedFiles();
            if (files.Length > 0)
                OpenFiles(files, quickView || m_isQuickViewOnly);
        }

        /// <summary>
        /// A folder is entered; files are opened.
        /// </summary>
        private void FileList_ItemActivate(object sender, EventArgs e)
        {
            // Only a single selected folder is entered; with several items selected, SelectedFiles
            // drops any folders and only the files open.
            if (m_fileList.SelectedItems.Count == 1)
            {
                string path = m_fileList.SelectedItems[0].Tag as string;
                if (path != null && Directory.Exists(path))
                {
                    OnFolderActivated(path);
                    return;
                }
            }
            OpenSelected(false);
        }

        /// <summary>
        /// The default enters the folder with its sub folders listed; the organizer overrides it to
        /// also update its path box.
        /// </summary>
        protected virtual void OnFolderActivated(string folder)
        {
            ShowFolder(folder, true);
        }
    }
}
