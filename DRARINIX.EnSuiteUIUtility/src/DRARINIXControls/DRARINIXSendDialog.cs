/*
 * Builds two panels on one modal form, a file list page and an error page, and switches between
 * them by visibility. Callers fill the list with SetDlgListView, may select the active document
 * with HighlightActiveDocumentInListView, then call Display. Each list item keeps its full path in
 * Tag, which both highlighting and sending read. SendButton_Click collects the ticked paths,
 * checks the To address and sends them with the profile e-mail as sender. It then either closes
 * with OK or stays open on the error page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Sends open files by e-mail. The list page shows the files, all ticked, with the active
    /// one highlighted, and the address to send to; Send mails the ticked files as attachments
    /// through the e-mail web service (EMail). The error page shows a message and a Close button only.
    /// </summary>
    public class DRARINIXSendDialog : Form
    {
        private readonly Panel m_listPage;
        private readonly Panel m_errorPage;
        private readonly ListView m_fileList;
        private readonly Label m_errorLabel;
        private readonly TextBox m_toBox;
        /// <summary>
        /// These are reached only through ListViewFilePath and TabDocumentList, which keep them in
        /// the same order. The list view itself is filled from the argument passed to
        /// SetDlgListView.
        /// </summary>
        private ArrayList m_filePaths = new ArrayList();
        private ArrayList m_tabDocuments = new ArrayList();

        public DRARINIXSendDialog()
        {
            this.Text = "Send";
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            GeneralUI.SetDialogStyle(this, 420, 300);

            // List page.
            m_listPage = new Panel();
            m_listPage.Dock = DockStyle.Fill;

            Label toLabel = new Label();
            toLabel.Text = "To:";
            toLabel.Location = new Point(12, 15);
            toLabel.Size = new Size(30, 18);

            m_toBox = new TextBox();
            m_toBox.Name = "toBox";
            m_toBox.Location = new Point(46, 12);
            m_toBox.Size = new Size(362, 20);

            Label listLabel = new Label();
            listLabel.Text = "Select the files to send by e-mail:";
            listLabel.Location = new Point(12, 42);
            listLabel.Size = new Size(396, 18);

            m_fileList = new ListView();
            m_fileList.Location = new Point(12, 62);
            m_fileList.Size = new Size(396, 188);
            m_fileList.View = View.Details;
            m_fileList.CheckBoxes = true;
            m_fileList.FullRowSelect = true;
            // HideSelection false keeps the highlighted active document visible while another
            // control, such as the To box, has focus.
            m_fileList.HideSelection = false;
            m_fileList.MultiSelect = false;
            m_fileList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_fileList.Columns.Add("File", 140);
            m_fileList.Columns.Add("Folder", 252);
            m_fileList.ItemChecked += new ItemCheckedEventHandler(FileList_ItemChecked);

            Button sendButton = new Button();
            // FileList_ItemChecked finds this button by this name through m_listPage.Controls,
            // because no field keeps it. If the name changes, the lookup returns null and the
            // button stays enabled whatever is ticked.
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

            m_listPage.Controls.Add(toLabel);
            m_listPage.Controls.Add(m_toBox);
            m_listPage.Controls.Add(listLabel);
            m_listPage.Controls.Add(m_fileList);
            m_listPage.Controls.Add(sendButton);
            m_listPage.Controls.Add(cancelButton);

            // Error page.
            m_errorPage = new Panel();
            m_errorPage.Dock = DockStyle.Fill;
            // Hidden until ShowErrorPage swaps the two panels.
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
            // Null is replaced by an empty list, so readers never get null.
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
                // Entries become paths through ToString, so the list may hold any objects whose
                // string form is a path. Column one shows the file name, column two the folder,
                // and Tag keeps the full path.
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
                // Three case-insensitive matches are tried for each item: the file name with
                // extension, the name without it, and the full path. For C:\Work\Plan.txt, the
                // names "plan.TXT", "PLAN" and "c:\work\plan.txt" all select it. The first
                // matching item wins and the loop stops.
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
            // Clearing AcceptButton stops Enter from running Send while its page is hidden. The
            // error page's Close button closes the form with Cancel.
            this.AcceptButton = null;
        }

        public void Display(IWin32Window owner)
        {
            // Without an owner, the CenterParent position set by SetDialogStyle has no parent to
            // centre on, so the form is centred on the screen instead.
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
            // This guards the Enter key path through AcceptButton as well as the button itself;
            // with nothing ticked, the dialog simply stays open.
            if (files.Count == 0)
                return;

            if (!DRARINIX.EnSuiteUIUtility.GeneralUtility.ValidateEmailID(m_toBox.Text.Trim()))
            {
                MessageBox.Show(this, "Please enter a valid e-mail address to send the files to.", this.Text);
                return;
            }

            // With one file the subject is its name; otherwise it is "Files". For a.txt and b.txt,
            // the subject is "Files" and the body is "Attached: a.txt, b.txt".
            string subject = files.Count == 1 ? Path.GetFileName(files[0]) : "Files";
            string body = "Attached: " + string.Join(", ", files.ConvertAll(Path.GetFileName).ToArray());
            // The sender is the address saved in the user's profile, and the paths go in
            // ticked-list order. A false result keeps the dialog open on the error page rather
            // than closing it.
            if (DRARINIX.EnSuiteUIUtility.EMail.SendEmailWithAttachments(m_toBox.Text.Trim(), DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userEmail,
                string.Empty, subject, body, files.ToArray()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ShowErrorPage("The files could not be sent. Please check the network connection and the proxy settings, and try again.");
            }
        }
    }
}
