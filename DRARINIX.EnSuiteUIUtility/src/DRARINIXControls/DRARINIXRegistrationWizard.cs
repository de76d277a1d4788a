/*
 * Shows one of two modal registration pages and reports the user's choice through DialogResult.
 * The constructor picks the page once, from the tab number. It builds the shared OK and Cancel
 * buttons first, with OK disabled, then one page whose event handlers decide when OK is enabled.
 * OkButton_Click is the single exit on OK: only on the profile page does it copy the trimmed field
 * values into DRARINIXSettings.ProfileSettings and call SaveSettings before closing. Cancel closes
 * through its DialogResult alone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// First-run registration. The licence page (RegWizTab.DRARINIX_LICENSE) shows the licence
    /// agreement; OK (only possible once "I accept" is chosen) returns DialogResult.OK, Cancel
    /// returns Cancel. The profile page (RegWizTab.DRARINIX_MASTER) asks for name, e-mail,
    /// company, address and phone; OK is enabled only for an e-mail that passes
    /// GeneralUtility.ValidateEmailIDBasic (the check applied to uicfg.xml at start-up), and it
    /// saves the profile through DRARINIXSettings.ProfileSettings to uicfg.xml.
    /// </summary>
    public class DRARINIXRegistrationWizard : Form
    {
        /// <summary>
        /// The constructor casts its int argument to this enum, and only DRARINIX_LICENSE is
        /// tested, so any value other than 0 takes the profile-page branch.
        /// </summary>
        public enum RegWizTab
        {
            DRARINIX_LICENSE = 0,
            DRARINIX_MASTER = 1
        }

        /// <summary>
        /// File of the licence agreement, looked for in the application folder.
        /// </summary>
        private const string LicenseFileName = "License.rtf";

        /// <summary>
        /// Fixed for the lifetime of the form. Both the constructor's page choice and
        /// OkButton_Click read it, so the page that is built and the save behaviour always agree.
        /// </summary>
        private readonly RegWizTab m_tab;
        private readonly string m_appName;
        private string m_masterXmlFilePath;

        private readonly Button m_okButton;
        private readonly Button m_cancelButton;

        // Licence page.
        private RichTextBox m_licenseText;
        private RadioButton m_acceptRadio;

        // Profile page.
        private TextBox m_nameBox;
        private TextBox m_emailBox;
        private TextBox m_companyBox;
        private TextBox m_address1Box;
        private TextBox m_address2Box;
        private TextBox m_address3Box;
        private TextBox m_phoneBox;

        public DRARINIXRegistrationWizard(int tab, string appName)
        {
            m_tab = (RegWizTab)tab;
            m_appName = appName;

            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(480, 380);

            m_okButton = new Button();
            m_okButton.Text = "OK";
            m_okButton.Size = new Size(80, 24);
            m_okButton.Location = new Point(302, 344);
            // OK starts disabled on both pages; only the accept radio button's handler or the
            // e-mail box's handler can enable it.
            m_okButton.Enabled = false;
            m_okButton.Click += new EventHandler(OkButton_Click);

            m_cancelButton = new Button();
            m_cancelButton.Text = "Cancel";
            m_cancelButton.Size = new Size(80, 24);
            m_cancelButton.Location = new Point(388, 344);
            // Setting DialogResult on the button lets the modal form close on Cancel without a
            // click handler.
            m_cancelButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(m_okButton);
            this.Controls.Add(m_cancelButton);
            this.AcceptButton = m_okButton;
            this.CancelButton = m_cancelButton;

            if (m_tab == RegWizTab.DRARINIX_LICENSE)
            {
                this.Text = appName + " - License Agreement";
                BuildLicensePage();
            }
            else
            {
                this.Text = appName + " - User Information";
                BuildProfilePage();
            }
        }

        /// <summary>
        /// Name of the application data folder under %APPDATA% that holds uicfg.xml.
        /// </summary>
        public string ApplicationDataFolder
        {
            // This reads and writes a static on GeneralUtility, so a value set here is seen by
            // every other user of GeneralUtility.APPDATAFOLDER, not only by this form.
            get { return GeneralUtility.APPDATAFOLDER; }
            set { GeneralUtility.APPDATAFOLDER = value; }
        }

        public void SetMasterXmlFilePath(string masterXmlFilePath)
        {
            m_masterXmlFilePath = masterXmlFilePath;
        }

        private static Label AddCaption(Control parent, string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            // Captions span the 480-pixel client width less a 12-pixel margin on each side: 12 +
            // 456 = 468.
            label.Location = new Point(12, top);
            label.Size = new Size(456, 32);
            label.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            parent.Controls.Add(label);
            return label;
        }

        private void BuildLicensePage()
        {
            AddCaption(this, "Please read the following license agreement carefully.", 12);

            m_licenseText = new RichTextBox();
            m_licenseText.Location = new Point(12, 48);
            m_licenseText.Size = new Size(456, 230);
            m_licenseText.ReadOnly = true;
            m_licenseText.BackColor = SystemColors.Window;
            // The file is looked for next to the executable, not in the working folder. LoadFile
            // with only a path reads the file as rich text, so it has to be RTF. When the file is
            // absent, the box shows a message instead and the page still works.
            string licensePath = Path.Combine(Application.StartupPath, LicenseFileName);
            if (File.Exists(licensePath))
            {
                m_licenseText.LoadFile(licensePath);
            }
            else
            {
                m_licenseText.Text = "The license agreement file (" + LicenseFileName + ") was not found in " + Application.StartupPath + ".";
            }

            m_acceptRadio = new RadioButton();
            m_acceptRadio.Text = "I accept the terms of the license agreement";
            m_acceptRadio.Location = new Point(12, 288);
            m_acceptRadio.Size = new Size(456, 20);
            // Radio buttons in the same container are mutually exclusive, so choosing the decline
            // button unchecks this one and the handler disables OK again.
            m_acceptRadio.CheckedChanged += delegate { m_okButton.Enabled = m_acceptRadio.Checked; };

            RadioButton declineRadio = new RadioButton();
            declineRadio.Text = "I do not accept the terms of the license agreement";
            declineRadio.Location = new Point(12, 310);
            declineRadio.Size = new Size(456, 20);
            // Starting on decline keeps OK disabled until the user actively accepts.
            declineRadio.Checked = true;

            this.Controls.Add(m_licenseText);
            this.Controls.Add(m_acceptRadio);
            this.Controls.Add(declineRadio);
        }

        private TextBox AddField(string label, int top)
        {
            Label caption = new Label();
            caption.Text = label;
            // The label sits 3 pixels lower than its text box so their text lines up. The box
            // starts at 138 = 12 + 120 label width + 6 gap and ends at 468, the same right margin
            // as the captions.
            caption.Location = new Point(12, top + 3);
            caption.Size = new Size(120, 18);

            TextBox box = new TextBox();
            box.Location = new Point(138, top);
            box.Size = new Size(330, 20);

            this.Controls.Add(caption);
            this.Controls.Add(box);
            return box;
        }

        private void BuildProfilePage()
        {
            AddCaption(this, "Please enter your details to register " + m_appName + ".", 12);

            // Rows are 28 pixels apart, from 56 to 224. The two unlabelled address rows carry the
            // second and third address lines.
            m_nameBox = AddField("Name", 56);
            m_emailBox = AddField("E-mail *", 84);
            m_companyBox = AddField("Company", 112);
            m_address1Box = AddField("Address", 140);
            m_address2Box = AddField(string.Empty, 168);
            m_address3Box = AddField(string.Empty, 196);
            m_phoneBox = AddField("Phone", 224);

            Label note = new Label();
            note.Text = "* A valid e-mail address is required.";
            note.Location = new Point(12, 260);
            note.Size = new Size(456, 18);
            this.Controls.Add(note);

            // The handler is attached before the stored profile is loaded below. Filling
            // m_emailBox from settings therefore raises TextChanged and enables OK at once when
            // the saved address already passes the check. Moving this line after the loading would
            // leave OK disabled for a valid stored profile until the user edits the address.
            m_emailBox.TextChanged += delegate { m_okButton.Enabled = GeneralUtility.ValidateEmailIDBasic(m_emailBox.Text.Trim()); };

            // An existing profile is shown for editing.
            DRARINIXSettings.ProfileSettings.ReadSettings();
            m_nameBox.Text = DRARINIXSettings.ProfileSettings.userName;
            m_emailBox.Text = DRARINIXSettings.ProfileSettings.userEmail;
            m_companyBox.Text = DRARINIXSettings.ProfileSettings.userCompanyName;
            m_address1Box.Text = DRARINIXSettings.ProfileSettings.userAddress1;
            m_address2Box.Text = DRARINIXSettings.ProfileSettings.userAddress2;
            m_address3Box.Text = DRARINIXSettings.ProfileSettings.userAddress3;
            m_phoneBox.Text = DRARINIXSettings.ProfileSettings.userPhoneNumber;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // On the licence page, OK only records acceptance through DialogResult; nothing is
            // saved.
            if (m_tab == RegWizTab.DRARINIX_MASTER)
            {
                DRARINIXSettings.ProfileSettings.userName = m_nameBox.Text.Trim();
                DRARINIXSettings.ProfileSettings.userEmail = m_emailBox.Text.Trim();
                DRARINIXSettings.ProfileSettings.userCompanyName = m_companyBox.Text.Trim();
                DRARINIXSettings.ProfileSettings.userAddress1 = m_address1Box.Text.Trim();
                DRARINIXSettings.ProfileSettings.userAddress2 = m_address2Box.Text.Trim();
                DRARINIXSettings.ProfileSettings.userAddress3 = m_address3Box.Text.Trim();
                DRARINIXSettings.ProfileSettings.userPhoneNumber = m_phoneBox.Text.Trim();
                DRARINIXSettings.ProfileSettings.SaveSettings();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
