/*
 * Adds a path box and an Up button above the base file list and starts at the user's Personal
 * folder. Every folder change goes through OnFolderActivated: the start, Up, Enter in the path
 * box, and activating a folder item in the list. That keeps the path box and the listing in step.
 * Opened files leave through documentOpen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// File organizer pane: browses the folders starting at the user's documents folder, with
    /// the current path and an Up button above the list. Opening a file raises documentOpen.
    /// </summary>
    public class DRARINIXFileOrganizer : DRARINIXFolderPaneBase
    {
        public delegate void Document_OpenFile(string[] files, bool isQuickView);

        public event Document_OpenFile documentOpen;

        private readonly TextBox m_pathBox;

        public DRARINIXFileOrganizer()
        {
            this.Text = "File Organizer";

            Button upButton = new Button();
            upButton.Text = "Up";
            upButton.Dock = DockStyle.Right;
            upButton.Width = 40;
            upButton.Click += new EventHandler(UpButton_Click);

            m_pathBox = new TextBox();
            m_pathBox.Dock = DockStyle.Fill;
            m_pathBox.KeyDown += new KeyEventHandler(PathBox_KeyDown);

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = m_pathBox.PreferredHeight + 2;
            top.Controls.Add(m_pathBox);
            top.Controls.Add(upButton);

            // Added before the top panel, so the panel docks first and the Fill list takes only
            // the space left below it.
            this.Controls.Add(m_fileList);
            this.Controls.Add(top);

            OnFolderActivated(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        protected override void OnFolderActivated(string folder)
        {
            m_pathBox.Text = folder;
            ShowFolder(folder, true);
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            if (CurrentFolder == null)
                return;
            // GetParent returns null at a drive root, so Up does nothing there; from
            // C:\Data\Reports it goes to C:\Data.
            DirectoryInfo parent = Directory.GetParent(CurrentFolder);
            if (parent != null)
                OnFolderActivated(parent.FullName);
        }

        /// <summary>
        /// Enter in the path box goes to the typed folder.
        /// </summary>
        private void PathBox_KeyDown(object sender, KeyEventArgs e)
        {
            // A typed path that is not an existing folder leaves the key unhandled and the list
            // unchanged.
            if (e.KeyCode == Keys.Enter && Directory.Exists(m_pathBox.Text))
            {
                OnFolderActivated(m_pathBox.Text);
                e.Handled = true;
            }
        }

        protected override void OpenFiles(string[] files, bool isQuickView)
        {
            if (documentOpen != null)
                documentOpen(files, isQuickView);
        }
    }
}
