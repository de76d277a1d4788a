using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Asked when the update window is closed while a download is running: keep downloading in
    /// the background (selection 0) or cancel the download (selection 1). OK closes the window
    /// with the choice; Cancel keeps the update window open. The parameter list holds the
    /// notification kind (int) and then the application name.
    /// </summary>
    public class UpdateNotification : Form
    {
        private readonly RadioButton m_continueRadio;
        private readonly RadioButton m_cancelRadio;

        public UpdateNotification(ArrayList paramList)
        {
            string appName = (paramList != null && paramList.Count > 1) ? paramList[1] as string : null;
            if (string.IsNullOrEmpty(appName))
                appName = Application.ProductName;

            this.Text = appName + " Update";
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            GeneralUI.SetDialogStyle(this, 400, 170);

            Label message = new Label();
            message.Location = new Point(12, 12);
            message.Size = new Size(376, 44);
            message.Text = "A download of updates for " + appName + " is in progress. What do you want to do?";

            m_continueRadio = new RadioButton();
            m_continueRadio.Location = new Point(24, 60);
            m_continueRadio.Size = new Size(364, 20);
            m_continueRadio.Text = "Continue the download in the background";
            m_continueRadio.Checked = true;

            m_cancelRadio = new RadioButton();
            m_cancelRadio.Location = new Point(24, 84);
            m_cancelRadio.Size = new Size(364, 20);
            m_cancelRadio.Text = "Cancel the download";

            Button ok = new Button();
            ok.Text = "OK";
            ok.Size = new Size(80, 24);
            ok.Location = new Point(222, 134);
            ok.DialogResult = DialogResult.OK;

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.Size = new Size(80, 24);
            cancel.Location = new Point(308, 134);
            cancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(message);
            this.Controls.Add(m_continueRadio);
            this.Controls.Add(m_cancelRadio);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 1 when the user chose to cancel the download, 0 to keep it running.
        /// </summary>
        public int GetUserSelection()
        {
            return m_cancelRadio.Checked ? 1 : 0;
        }
    }
}
