using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.DRARINIXControls
{
    /// <summary>
    /// Lists the models found in a zip or multi-model file, all ticked at first, and lets the user
    /// choose which to open. GetSelectedItems returns the ticked entries as they were given.
    /// </summary>
    public class DRARINIXModelListWindow : DRARINIXMessageWindow
    {
        private readonly Label m_fileLabel;
        private readonly CheckedListBox m_modelList;

        public DRARINIXModelListWindow()
        {
            this.ClientSize = new Size(420, 360);

            m_fileLabel = new Label();
            m_fileLabel.Dock = DockStyle.Top;
            m_fileLabel.Height = 32;

            m_modelList = new CheckedListBox();
            m_modelList.Dock = DockStyle.Fill;
            m_modelList.CheckOnClick = true;
            m_modelList.HorizontalScrollbar = true;

            ContentPanel.Controls.Add(m_modelList);
            ContentPanel.Controls.Add(m_fileLabel);
            this.Caption = "Select the models to open";
        }

        public void SetZipfileInfo(string filePath)
        {
            m_fileLabel.Text = "Models found in \"" + Path.GetFileName(filePath) + "\":";
        }

        public void SetListViewModelItems(string[] items)
        {
            m_modelList.Items.Clear();
            foreach (string item in items)
            {
                m_modelList.Items.Add(item, true);
            }
        }

        public string[] GetSelectedItems()
        {
            string[] selected = new string[m_modelList.CheckedItems.Count];
            for (int i = 0; i < selected.Length; i++)
            {
                selected[i] = (string)m_modelList.CheckedItems[i];
            }
            return selected;
        }
    }
}
