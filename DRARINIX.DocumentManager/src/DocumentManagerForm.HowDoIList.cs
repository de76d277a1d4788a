/*
 * Builds and handles the "How Do I ?" combo box. A feature ID becomes a list item labelled with
 * the feature's description or display name, and the item gets an image from the application's
 * resources or image lists. Choosing an item runs the matching application menu tool through the
 * main application's tool-click handlers, then clears the box text. The editor button empties the
 * list. All feature data comes from the AppProfiles object, and m_pMainApp has to be an
 * ApplicationBase for the casts to yield a usable object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARINIX.DRARINIXControls;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.EnSuiteUIUtility;
using System.Text.RegularExpressions;
#region Using Directives

#region Infragistics Namespaces
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinTabs;
#endregion Infragistics Namespaces
#endregion Using Directives

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Main form of the Document Manager Application.
    /// </summary>
    internal partial class DocumentManagerForm : Form
    {
        #region Data
        /// <summary>
        /// Method to add all the value list items to the "How Do I ?" combo box.
        /// </summary>
        private void AddtoComboBox(string ID)
        {
            // Convert.ToInt16 throws on text that is not a number or is out of Int16 range, and a
            // negative ID such as "-1" adds nothing.
            if (Convert.ToInt16(ID) >= 0)
            {
                AppProfiles profiles = AppProfiles.GetAppProfileObj();
                string toolKey = profiles.GetFeatureName(Convert.ToInt16(ID));
                string strDescription = profiles.GetFeatureDescription(Convert.ToInt16(ID));
                ValueListItem item = null;
                // Looking up the ID as a data value keeps a feature from being listed twice, so an
                // ID already present is left untouched.
                if (this.HowDoIComboBox.ValueList.FindByDataValue(ID) == null)
                {
                    // The description is preferred as the label, and the display name is used only
                    // when the description is null or empty.
                    if (!string.IsNullOrEmpty(strDescription))
                    {
                        item = this.HowDoIComboBox.Items.Add(ID, strDescription);
                    }
                    else
                    {
                        string strFeatName = profiles.GetFeatureDisplayName(Convert.ToInt16(ID));
                        // Every ampersand is removed, so a display name like "&Open" is shown as
                        // "Open".
                        strFeatName = Regex.Replace(strFeatName, "&", "");
                        item = this.HowDoIComboBox.Items.Add(ID, strFeatName);
                    }
                    // Only newly added items get their size and image set here.
                    SetListViewSizeandImage(ID, item);
                }
            }
        }

        /// <summary>
        /// Method to Set the size of image to be displayed in the Value List item.
        /// </summary>
        /// <param name="FeatID">FeatID represents the feature Id.</param>
        /// <param name="item">item represents the object type of value list item type.</param>
        private void SetListViewSizeandImage(string FeatID, ValueListItem item)
        {
            AppProfiles profiles = AppProfiles.GetAppProfileObj();
            // The icon name, requested at the 16-pixel size, is the single key tried against all
            // three image sources below.
            string strlargeImages = profiles.GetIconOfSize(Convert.ToInt16(FeatID), AppProfiles.ICONSIZE.SIZE16);
            // This sets the height of every row in the value list, not just this item, and leaves
            // room for the 24-pixel image.
            item.ValueList.ItemHeight = 40;

            // A resource image is copied into a new 24 by 24 bitmap, so a larger or smaller source
            // is scaled to fit.
            Image objImage = (m_pMainApp as ApplicationBase).GetAppImageFromResource(strlargeImages);
            if (objImage != null)
            {
                item.Appearance.Image = new Bitmap(objImage, 24, 24);
            }
            else
            {
                // The infrastructure image list is searched next, then the documents image list,
                // and if neither has the key the item keeps no image.
                ImageList objInfraList = (m_pMainApp as ApplicationBase).GetInfrastructureImageList();
                if (objInfraList.Images.ContainsKey(strlargeImages))
                {
                    item.Appearance.Image = objInfraList.Images[strlargeImages];
                }
                else
                {
                    ImageList objAppList = (m_pMainApp as ApplicationBase).GetAppDocsImageList();
                    if (objAppList.Images.ContainsKey(strlargeImages))
                    {
                        item.Appearance.Image = objAppList.Images[strlargeImages];
                    }
                }
            }
        }

        private void HowDoIComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The data value is the ID string stored when the item was added, turned back into the
            // number that looks up the tool key.
            int ID = System.Convert.ToInt16(HowDoIComboBox.SelectedItem.DataValue);
            AppProfiles profiles = AppProfiles.GetAppProfileObj();
            string toolKey = profiles.GetFeatureName(ID);
            ToolBase toolBase = (m_pMainApp as ApplicationBase).ApplicationMenu.Tools[toolKey];
            // A click is simulated by pairing the menu tool with a list item that uses the tool
            // key as both key and text.
            ListToolItem itm = new ListToolItem(toolKey, toolKey, true);
            ToolClickEventArgs toolArgs = new ToolClickEventArgs(toolBase, itm);
            // The tool is marked checked first, and then the same arguments go to both the
            // infrastructure and the application click handlers.
            ToolbarUtility.SetToolCheckState((m_pMainApp as ApplicationBase).ApplicationMenu, toolKey, true);

            (m_pMainApp as ApplicationBase).InfrastructureItemsToolClick(sender, toolArgs);
            (m_pMainApp as ApplicationBase).ApplicationItemsToolClick(sender, toolArgs);

            // Clearing the text stops the box from going on showing the feature just run.
            this.HowDoIComboBox.Text = string.Empty;
        }
        #endregion Data

        #region methods
        /// <summary>
        /// Method to Handle the editor button click event.
        /// </summary>
        /// <param name="sender">sender represents the sender of the event.</param>
        /// <param name="e">e represents the event data.</param>
        private void HowDoIComboBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // The items are cleared, the dropdown is closed, and the text and the selected text
            // are emptied, so the list stays empty until items are added again.
            if (HowDoIComboBox.Text != null)
            {
                HowDoIComboBox.Items.Clear();
                HowDoIComboBox.CloseUp();
                HowDoIComboBox.Text = string.Empty;
                HowDoIComboBox.SelectedText = string.Empty;
            }
        }

        /// <summary>
        /// Method to Handle the "After Close Up" Event.
        /// </summary>
        /// <param name="sender">sender represents the sender of the event.</param>
        /// <param name="e">e represents the event data.</param>
        private void HowDoIComboBox_AfterCloseUp(object sender, EventArgs e)
        {
            // Once the dropdown closes, the box no longer stays in edit mode.
            HowDoIComboBox.AlwaysInEditMode = false;
        }
        #endregion methods

        #region Structures
        #region FullScreenParams
        /// <summary>
        /// Groups a form's previous window state, bounds, location, tab style and border style into
        /// one value.
        /// </summary>
        public struct FullScreenParams
        {
            public System.Windows.Forms.FormWindowState PrevWndState;
            public System.Drawing.Rectangle boundsRect;
            public System.Drawing.Point Loc;
            public TabStyle tabStyle;
            public System.Windows.Forms.FormBorderStyle borderStyle;
        }
        #endregion
        #endregion 
    }
}
