// Stand-in for the CAD viewer plug-in (DRARINIX.CADViewer); the CAD kernel and 3D renderer are not rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADViewer
{
    /// <summary>
    /// Feature loaded for a ribbon feature tool (IFeatureUI) or an application tool (IAppFeature):
    /// a plain pane that names the feature and the active model. The feature's own work needs the
    /// CAD kernel, which is not part of this build. The pane closes through the document's
    /// ResetFeature; as an application tool it shows in its own dialog.
    /// </summary>
    public class StandInFeature : UserControl, IFeatureUI, IAppFeature
    {
        private string m_FeatureName = "Feature";
        private IDocument m_Document;
        private IAppInterface m_AppInterface;
        private Form m_HostForm;
        private Label m_TitleLabel;
        private Label m_InfoLabel;
        private Button m_CloseButton;

        public StandInFeature()
        {
            this.Width = 260;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_TitleLabel = new Label();
            m_TitleLabel.Dock = DockStyle.Top;
            m_TitleLabel.Height = 28;
            m_TitleLabel.Padding = new Padding(4);
            m_TitleLabel.Font = new Font(this.Font, FontStyle.Bold);

            m_InfoLabel = new Label();
            m_InfoLabel.Dock = DockStyle.Fill;
            m_InfoLabel.AutoSize = false;
            m_InfoLabel.Padding = new Padding(4);

            m_CloseButton = new Button();
            m_CloseButton.Text = "Close";
            m_CloseButton.Dock = DockStyle.Bottom;
            m_CloseButton.Click += new EventHandler(CloseButtonClick);

            this.Controls.Add(m_InfoLabel);
            this.Controls.Add(m_CloseButton);
            this.Controls.Add(m_TitleLabel);
        }

        /// <summary>
        /// Set by the document from the tool key once the feature is shown.
        /// </summary>
        internal void SetFeatureName(string featureName)
        {
            m_FeatureName = featureName;
            UpdateView();
        }

        /// <summary>
        /// Adds a button above Close (used by the compare stand-in).
        /// </summary>
        protected void AddButton(Button button)
        {
            button.Dock = DockStyle.Bottom;
            this.Controls.Add(button);
            m_InfoLabel.BringToFront();
        }

        protected void UpdateView()
        {
            m_TitleLabel.Text = GetDisplayTitle();
            m_InfoLabel.Text = Describe();
        }

        /// <summary>
        /// The text of the pane.
        /// </summary>
        protected virtual string Describe()
        {
            return DescribeDocument(m_Document) + Environment.NewLine + Environment.NewLine +
                "Stand-in: the work of this feature needs the CAD kernel and renderer, which are not part of this build.";
        }

        protected static string DescribeDocument(IDocument document)
        {
            if (document == null)
                return "No active model.";
            string text = "Document: " + document.DocumentName;
            IFormatDocument formatDoc = document as IFormatDocument;
            if (formatDoc != null)
                text += Environment.NewLine + "File: " + formatDoc.SourceFileName;
            ICADDocument cadDoc = document as ICADDocument;
            if (cadDoc != null)
                text += Environment.NewLine + "Model: " + cadDoc.ModelName + " (number " + cadDoc.ModelNumber + ")";
            return text;
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            CancelButtonClicked();
        }

        /// <summary>
        /// Closes the dialog of an application tool, or ends the feature through the document's
        /// ResetFeature (after the click has finished, since that disposes this pane).
        /// </summary>
        private void ClosePane()
        {
            if (m_HostForm != null)
            {
                m_HostForm.Close();
                return;
            }
            IFormatDocument formatDoc = m_Document as IFormatDocument;
            if (formatDoc != null && IsHandleCreated)
                BeginInvoke(new MethodInvoker(formatDoc.ResetFeature));
        }

        #region IFeatureUI
        public string GetFeatureName()
        {
            return m_FeatureName;
        }

        public string GetFeatureType()
        {
            return GetType().Name;
        }

        public void OkButtonClicked()
        {
            ClosePane();
        }

        public void CancelButtonClicked()
        {
            ClosePane();
        }

        public void HelpButtonClicked()
        {
        }

        public bool HasUI()
        {
            return true;
        }

        public bool IsFeatureUIDocked()
        {
            return false;
        }

        public bool IsTreeFeatureTool()
        {
            return false;
        }

        public void ReDraw()
        {
            UpdateView();
        }

        public void Redraw_CoreProfile()
        {
            UpdateView();
        }

        public bool IsSupportedInCoreProfileMode()
        {
            return false;
        }

        public int ValidateInput()
        {
            return 0;
        }

        public void Initialize()
        {
            UpdateView();
        }

        public void End()
        {
        }

        public IDocument Document
        {
            get { return m_Document; }
            set { m_Document = value; }
        }

        public string GetSubToolbar()
        {
            return null;
        }

        public string GetDisplayTitle()
        {
            return m_FeatureName;
        }

        public int GetFeatureUIHeight()
        {
            return this.Height;
        }

        public bool IsSubToolbarMultiSelect()
        {
            return false;
        }

        public bool ShowSubToolbar()
        {
            return false;
        }

        public void SetSubOption(string subOption, bool checkedState)
        {
        }
        #endregion

        #region IAppFeature
        public IAppInterface IAPPINTERFACE
        {
            get { return m_AppInterface; }
            set { m_AppInterface = value; }
        }

        /// <summary>
        /// Application tool: shows the pane in a dialog for the active document.
        /// </summary>
        public void Execute()
        {
            m_FeatureName = FindApplicationToolName();
            if (m_AppInterface != null)
            {
                foreach (IDocument document in m_AppInterface.GetDocumentsList())
                {
                    if (document.IsActiveTab)
                    {
                        m_Document = document;
                        break;
                    }
                }
            }
            using (m_HostForm = new Form())
            {
                m_HostForm.Text = m_FeatureName;
                m_HostForm.ClientSize = new Size(320, 240);
                m_HostForm.StartPosition = FormStartPosition.CenterParent;
                m_HostForm.ShowInTaskbar = false;
                this.Dock = DockStyle.Fill;
                m_HostForm.Controls.Add(this);
                UpdateView();
                m_HostForm.ShowDialog();
            }
            m_HostForm = null;
        }

        /// <summary>
        /// The shell hands an application tool no name: it is the application tool of the profile whose
        /// feature names this type.
        /// </summary>
        private string FindApplicationToolName()
        {
            AppProfiles profiles = AppProfiles.GetAppProfileObj();
            foreach (KeyValuePair<string, string> toolbar in profiles.GetApplicationToolbars())
            {
                foreach (string id in profiles.GetApplicationTools(toolbar.Key))
                {
                    if (profiles.GetAssemblyName(Convert.ToInt32(id)) == GetType().FullName)
                        return profiles.GetFeatureDisplayName(Convert.ToInt32(id));
                }
            }
            return m_FeatureName;
        }
        #endregion
    }
}
