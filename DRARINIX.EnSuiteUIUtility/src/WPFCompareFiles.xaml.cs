namespace DRARINIX.EnSuiteUIUtility
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WPFCompareFiles.xaml.
    /// </summary>
    /// <seealso cref="System.Windows.Controls.UserControl" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    public partial class WPFCompareFiles : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WPFCompareFiles"/> class.
        /// </summary>
        public WPFCompareFiles()
        {
            // Must run before any named element from the XAML is touched; until then fields such
            // as srcFileTxtBox and tabControl are null.
            InitializeComponent();
        }
    }
}
