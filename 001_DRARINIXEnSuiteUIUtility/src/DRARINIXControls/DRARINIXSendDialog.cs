using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Sends open files by e-mail. The list page shows the files, all ticked, with the active
    /// one highlighted; Send hands the ticked files as attachments to the user's e-mail program
    /// (Simple MAPI), which opens a new message for the user to address and send. The error page
    /// shows a message and a Close button only.
    /// </summary>
    public class DRARINIXSendDialog : Form
    {
        #region Simple MAPI

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        #endregion

        private readonly Panel m_listPage;
        private readonly Panel m_errorPage;
        private readonly ListView m_fileList;
        private readonly Label m_errorLabel;
        private ArrayList m_filePaths = new ArrayList();
        private ArrayList m_tabDocuments = new ArrayList();

        public DRARINIXSendDialog()
        {
            this.Text = "Send";
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 300);

            // List page.
            m_listPage = new Panel();
            m_listPage.Dock = DockStyle.Fill;

            Label listLabel = new Label();
            listLabel.Text = "Select the files to send by e-mail:";
            listLabel.Location = new Point(12, 12);
            listLabel.Size = new Size(396, 18);

            m_fileList = new ListView();
            m_fileList.Location = new Point(12, 34);
            m_fileList.Size = new Size(396, 216);
            m_fileList.View = View.Details;
            m_fileList.CheckBoxes = true;
            m_fileList.FullRowSelect = true;
            m_fileList.HideSelection = false;
            m_fileList.MultiSelect = false;
            m_fileList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_fileList.Columns.Add("File", 140);
            m_fileList.Columns.Add("Folder", 252);
            m_fileList.ItemChecked += new ItemCheckedEventHandler(FileList_ItemChecked);

            Button sendButton = new Button();
            sendButton.Name = "sendButton";
            sendButton.Text = "Send";
            sendButton.Size = new Size(80, 24);
            sendButton.Location = new Point(242, 264);
            sendButton.Click += new EventHandler(SendButton_Click);

            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.Size = new Size(80, 24);
            cancelButton.Location = new Point(328, 264);
            cancelButton.DialogResult = DialogResult.Cancel;

            m_listPage.Controls.Add(listLabel);
            m_listPage.Controls.Add(m_fileList);
            m_listPage.Controls.Add(sendButton);
            m_listPage.Controls.Add(cancelButton);

            // Error page.
            m_errorPage = new Panel();
            m_errorPage.Dock = DockStyle.Fill;
            m_errorPage.Visible = false;

            PictureBox errorIcon = new PictureBox();
            errorIcon.Image = SystemIcons.Information.ToBitmap();
            errorIcon.Location = new Point(12, 12);
            errorIcon.Size = new Size(32, 32);

            m_errorLabel = new Label();
            m_errorLabel.Location = new Point(54, 12);
            m_errorLabel.Size = new Size(354, 238);

            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.Size = new Size(80, 24);
            closeButton.Location = new Point(328, 264);
            closeButton.DialogResult = DialogResult.Cancel;

            m_errorPage.Controls.Add(errorIcon);
            m_errorPage.Controls.Add(m_errorLabel);
            m_errorPage.Controls.Add(closeButton);

            this.Controls.Add(m_listPage);
            this.Controls.Add(m_errorPage);
            this.AcceptButton = sendButton;
            this.CancelButton = cancelButton;
        }

        /// <summary>
        /// Full paths of the files offered for sending.
        /// </summary>
        public ArrayList ListViewFilePath
        {
            get { return m_filePaths; }
            set { m_filePaths = value ?? new ArrayList(); }
        }

        /// <summary>
        /// The documents the files belong to, in the same order as ListViewFilePath.
        /// </summary>
        public ArrayList TabDocumentList
        {
            get { return m_tabDocuments; }
            set { m_tabDocuments = value ?? new ArrayList(); }
        }

        /// <summary>
        /// Fills the list with the given file paths, all ticked.
        /// </summary>
        public void SetDlgListView(ArrayList filePaths)
        {
            m_fileList.Items.Clear();
            foreach (object entry in filePaths)
            {
                string path = entry.ToString();
                ListViewItem item = new ListViewItem(Path.GetFileName(path));
                item.SubItems.Add(Path.GetDirectoryName(path));
                item.Tag = path;
                item.Checked = true;
                m_fileList.Items.Add(item);
            }
        }

        /// <summary>
        /// Selects the entry of the active document, given by document name or file name.
        /// </summary>
        public void HighlightActiveDocumentInListView(string documentName)
        {
            foreach (ListViewItem item in m_fileList.Items)
            {
                string path = (string)item.Tag;
                if (string.Equals(item.Text, documentName, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(Path.GetFileNameWithoutExtension(path), documentName, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(path, documentName, StringComparison.OrdinalIgnoreCase))
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }

        /// <summary>
        /// Switches the dialog to its error page with the given message.
        /// </summary>
        public void ShowErrorPage(string message)
        {
            m_errorLabel.Text = message;
            m_listPage.Visible = false;
            m_errorPage.Visible = true;
            this.AcceptButton = null;
        }

        public void Display(IWin32Window owner)
        {
            if (owner == null)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(owner);
            }
        }

        private void FileList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            Control sendButton = m_listPage.Controls["sendButton"];
            if (sendButton != null)
                sendButton.Enabled = m_fileList.CheckedItems.Count > 0;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            List<string> files = new List<string>();
            foreach (ListViewItem item in m_fileList.CheckedItems)
            {
                files.Add((string)item.Tag);
            }
            if (files.Count == 0)
                return;

            int result;
            try
            {
                result = SendMail(files);
            }
            catch (DllNotFoundException)
            {
                result = -1;
            }
            catch (EntryPointNotFoundException)
            {
                result = -1;
            }

            if (result == SUCCESS_SUCCESS)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (result != MAPI_USER_ABORT)
            {
                ShowErrorPage("The files could not be handed to an e-mail program. Please check that an e-mail program is installed and set as the default e-mail program, or attach the files to a message yourself.");
            }
        }

        /// <summary>
        /// Opens a new message of the default e-mail program with the files attached; returns the
        /// Simple MAPI result code.
        /// </summary>
        private int SendMail(List<string> files)
        {
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr fileBlock = Marshal.AllocHGlobal(size * files.Count);
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    MapiFileDesc desc = new MapiFileDesc();
                    desc.position = -1;
                    desc.path = files[i];
                    desc.name = Path.GetFileName(files[i]);
                    Marshal.StructureToPtr(desc, new IntPtr(fileBlock.ToInt64() + i * size), false);
                }

                MapiMessage message = new MapiMessage();
                message.subject = files.Count == 1 ? Path.GetFileName(files[0]) : "Files";
                message.noteText = string.Empty;
                message.fileCount = files.Count;
                message.files = fileBlock;

                return MAPISendMail(IntPtr.Zero, this.Handle, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                for (int i = 0; i < files.Count; i++)
                {
                    Marshal.DestroyStructure(new IntPtr(fileBlock.ToInt64() + i * size), typeof(MapiFileDesc));
                }
                Marshal.FreeHGlobal(fileBlock);
            }
        }
    }
}
