using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Base of a product's main form. ApplicationBase creates it and hands it the product class.
    /// </summary>
    public class ApplicationBaseForm : Form
    {
        private IAppInterface m_pMainApp = null;

        public void SetApplicationClass(IAppInterface appInterface)
        {
            m_pMainApp = appInterface;
        }

        public IAppInterface GetApplicationObject()
        {
            return m_pMainApp;
        }

        /// <summary>
        /// Clicks on the product's own menu items; the product form overrides it.
        /// </summary>
        public virtual void ApplicationItems_ToolClick(object sender, ToolClickEventArgs e)
        {
        }
    }
}
