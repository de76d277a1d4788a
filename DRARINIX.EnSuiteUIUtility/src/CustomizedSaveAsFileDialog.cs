/*
 * Builds a Save As dialog that adds an output-version drop-down and, for formats that have
 * versions, an options button with a hover label beside the dialog buttons. The constructor fills
 * the version list for the current save type and hooks two base-class callbacks. The load callback
 * scales and moves native dialog items and adds the button. The filter callback reloads the
 * versions whenever the save type changes. The chosen version sets SelectedVersionIdentifier
 * through the combo's selection event, and the options button opens the application's translation
 * settings for the saved format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    public class CustomizedSaveAsFileDialog : CustomizedFileDialog
    {
        /// <summary>
        /// Application object, used only by the options button to open its settings window.
        /// </summary>
        private IAppInterface m_pMainApp = null;
        private Label toolTipLabel;
        private Button m_OptionBtn;
        private bool m_IsQuickView=false;

        /// <summary>
        /// Starts true and is set false only when a save type has no versions; nothing sets it
        /// back. It decides both the button offsets and whether the options button is added at
        /// load.
        /// </summary>
        private bool IsSaveAs = true;
        /// <summary>
        /// Scale factors set at load from the dialog's current size; every pixel offset below is
        /// multiplied by one of them.
        /// </summary>
        private double WidthFact;
        private double HeightFact;
        /// <summary>
        /// Display text of the last chosen save type, compared exactly with the case labels in
        /// optionButton_Click.
        /// </summary>
        public string SaveAsFormat;

        public CustomizedSaveAsFileDialog(IAppInterface appInterface)
        {
            m_pMainApp = appInterface;
            SetFileDialogOption = FILEDIALOGOPTION.SAVE;
            Title = "Save As";
            SetCustomLabelText = "&Output Version";
            CustomControl = GetCustomCombobox();
            // Items and default come from the save type selected at construction; the filter
            // callback replaces them later.
            SetCustomComboboxListItems = new ArrayList(FileDialogs.GetFilterVersions(SelectedTextofSaveAsType).Keys);
            SetDefaultCustomComboboxListItem = FileDialogs.GetDefaultVersion(SelectedTextofSaveAsType);
            FilterComboboxEventHandler += new FilterCombobox_EventHandler(SaveAs_FilterComboboxEventHandler);
            LoadEventHandler += new LoadHandler(SaveAsDialog_LoadEventHandler);
        }

        /// <summary>
        /// Runs with the native dialog handle once the dialog loads. WidthFact and HeightFact must
        /// be set here before OffsetControls, SetOptionsButton and the tooltip use them.
        /// </summary>
        public void SaveAsDialog_LoadEventHandler(int parent)
        {
            RECT rectDialog = new RECT();
            GetWindowRect(parent, ref rectDialog);

            //Find The Width and Height Multiplication factors for various resolutions
            WidthFact = ((rectDialog.Right - rectDialog.Left) / 561.0);
            // A zero-width rectangle would give a factor of 0 and collapse every offset, so 1 is
            // used instead; an 842-pixel-wide dialog gives 842 / 561 ≈ 1.5.
            if (WidthFact == 0.0)
                WidthFact = 1;

            HeightFact = ((rectDialog.Bottom - rectDialog.Top) / 417.0);
            if (HeightFact == 0.0)
                HeightFact = 1;

            // Changes the dialog only in height, by 23 scaled pixels less the fixed 27 inside
            // ResizeOpenDialog; at HeightFact 1 the bottom edge moves up by 4.
            ResizeOpenDialog(parent, 0, (int)(23 * HeightFact));
            OffsetControls(parent);

            // IsSaveAs may already be false here if the filter callback ran first for a type
            // without versions, in which case no options button or label is made.
            if (IsSaveAs)
            {
                SetOptionsButton(parent);
                SettooltipforOptionsButton(parent);
            }
        }

        /// <summary>
        /// Receives the native filter combo handle, reads its text and selected index, then
        /// rebuilds the version combo for that type.
        /// </summary>
        private void SaveAs_FilterComboboxEventHandler(int m_FilterComboHandle)
        {
            System.Text.StringBuilder lstrSelectedFilter = new System.Text.StringBuilder(FILE_ATTRIBUTE_REPARSE_POINT);
            GetWindowText(m_FilterComboHandle, lstrSelectedFilter, lstrSelectedFilter.Capacity);
            SelectedTextofSaveAsType = lstrSelectedFilter.ToString();
            SaveAsFormat = SelectedTextofSaveAsType;
            // CB_GETCURSEL returns the zero-based index of the selected entry, or -1 when none is
            // selected.
            FilterIndex = SendMessage(m_FilterComboHandle, CB_GETCURSEL, 0, 0);

            if (CustomControl != null && CustomControl.Length> 0)
            {
                foreach (Control lControl in CustomControl)
                {
                    // Only the first ComboBox among the custom controls is rebuilt, since both
                    // branches end with break.
                    if (lControl as ComboBox != null)
                    {
                        (lControl as ComboBox).Items.Clear();
                        ArrayList keylist = new ArrayList(FileDialogs.GetFilterVersions(SelectedTextofSaveAsType).Keys);
                        string defaultVersion = FileDialogs.GetDefaultVersion(SelectedTextofSaveAsType);
                        if (keylist.Count != 0)
                        {
                            // A single version is still listed and selected, but the combo is
                            // disabled because there is nothing to choose.
                            if (keylist.Count > 1)
                                (lControl as ComboBox).Enabled = true;
                            else
                                (lControl as ComboBox).Enabled = false;

                            // Falls back to the first item when the default version is not among
                            // the keys; keys A, B, C with default B give index 1.
                            int defaultIndex = 0;
                            for (int i = 0; i < keylist.Count; i++)
                            {
                                (lControl as ComboBox).Items.Add(keylist[i].ToString());
                                if (defaultVersion == keylist[i].ToString())
                                {
                                    defaultIndex = i;
                                }
                            }
                            (lControl as ComboBox).SelectedIndex = defaultIndex;

                            break;
                        }
                        else
                        {
                            (lControl as ComboBox).Text = "";
                            (lControl as ComboBox).Enabled = false;
                            // A type without versions gets no options button; this changes the
                            // layout only if the load callback has not already run.
                            IsSaveAs = false;
                            break;
                        }
                    }
                }
            }

            lstrSelectedFilter = null;
        }

        /// <summary>
        /// Returns the single custom control handed to the base dialog; its selection event maps
        /// the chosen version to an identifier.
        /// </summary>
        private Control[] GetCustomCombobox()
        {
            ComboBox customComboBox = new ComboBox();
            customComboBox.Name = "customComboBox";
            customComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            customComboBox.SelectedIndexChanged +=new EventHandler(comboBox_SelectedIndexChanged);
            return new Control[] { customComboBox };
        }

        /// <summary>
        /// Looks up the selected version text in the current type's version table and stores the
        /// mapped value in SelectedVersionIdentifier. An empty selection or an empty table gives an
        /// empty identifier.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> filterdictonary = FileDialogs.GetFilterVersions(SelectedTextofSaveAsType);
            if (filterdictonary != null && filterdictonary.Count > 0)
            {
                // Setting SelectedIndex in the filter callback raises this event, so the
                // identifier follows each rebuild of the list.
                string SelectedVersion = (sender as ComboBox).SelectedItem.ToString();
                if (SelectedVersion != string.Empty)
                    SelectedVersionIdentifier = filterdictonary[SelectedVersion];
                else
                    SelectedVersionIdentifier = string.Empty;
                filterdictonary.Clear();
            }
            else
            {
                string FilterValue = FileDialogs.GetDefaultVersion(SelectedTextofSaveAsType);
                SelectedVersionIdentifier = string.Empty;
            }
            filterdictonary = null;
        }

        public bool IsQuickView
        {
            get { return m_IsQuickView; }
        }

        /// <summary>
        /// Reads the dialog's screen rectangle, widens it by xOffset, moves its bottom by yOffset
        /// minus 27, and hands the result to ReSizeDialog.
        /// </summary>
        private void ResizeOpenDialog(int parent, int xOffset, int yOffset)
        {
            RECT rc_openDialog = new RECT();
            GetWindowRect(parent, ref rc_openDialog);
            rc_openDialog.Right = rc_openDialog.Right + xOffset;
            rc_openDialog.Bottom = rc_openDialog.Bottom + yOffset - 27;

            //resize dialog
            ReSizeDialog(rc_openDialog);
        }

        /// <summary>
        /// Moves dialog items 2 and 1 left by 32 scaled pixels when the options button will be
        /// added, or by 5 otherwise, and items 1148 and 1136 left by 8. Each Y value is derived
        /// from the item's bottom edge.
        /// </summary>
        private void OffsetControls(int parent)
        {
            RECT rcBtn = new RECT();
            // GetWindowRect gives screen coordinates; the same rcBtn is reused for each item in
            // turn.
            GetWindowRect(GetDlgItem(parent, 2), ref rcBtn);

            POINT pt = new POINT();
            if(IsSaveAs)
            pt.X = (rcBtn.Left - (int)(32 * WidthFact));
            else
            pt.X = (rcBtn.Left - (int)(5 * WidthFact));
            pt.Y = (rcBtn.Bottom - (int)(23 * HeightFact));
            MoveControl(2, pt);

            GetWindowRect(GetDlgItem(parent, 1), ref rcBtn);

            if (IsSaveAs)
                pt.X = (rcBtn.Left - (int)(32 * WidthFact));
            else
                pt.X = (rcBtn.Left - (int)(5 * WidthFact));
            pt.Y = (rcBtn.Bottom - (int)(23 * HeightFact));
            MoveControl(1, pt);

            GetWindowRect(GetDlgItem(parent, 1148), ref rcBtn);
            pt.X = rcBtn.Left - (int)(8 * WidthFact);
            pt.Y = rcBtn.Bottom - (int)(20 * HeightFact);
            MoveControl(1148, pt);

            GetWindowRect(GetDlgItem(parent, 1136), ref rcBtn);
            pt.X = rcBtn.Left - (int)(8 * WidthFact);
            pt.Y = rcBtn.Bottom - (int)(20 * HeightFact);
            MoveControl(1136, pt);
        }

        /// <summary>
        /// Places a square button, 23 scaled pixels a side (both sides from WidthFact), 12 scaled
        /// pixels right of item 1's right edge and level with its top. The point is converted from
        /// screen to dialog client coordinates before SetControl.
        /// </summary>
        private void SetOptionsButton(int parent)
        {
            m_OptionBtn = new Button();
            m_OptionBtn.Name = "optionsButton";
            m_OptionBtn.BackgroundImageLayout = ImageLayout.Center;
            m_OptionBtn.BackgroundImage = Properties.Resources.Option;
            m_OptionBtn.Click += new EventHandler(optionButton_Click);
            m_OptionBtn.MouseHover += new EventHandler(m_OptionBtn_MouseHover);
            m_OptionBtn.MouseLeave += new EventHandler(m_OptionBtn_MouseLeave);

            RECT appBoundRect = new RECT();
            GetWindowRect(GetDlgItem(parent, 1), ref appBoundRect);
            POINT appBoundPoint = new POINT();
            appBoundPoint.X = (appBoundRect.Right + (int)(12 * WidthFact));
            appBoundPoint.Y = appBoundRect.Top;
            ScreenToClient(parent, ref appBoundPoint);
            System.Drawing.Size appBoundSize = new System.Drawing.Size((int)(23 * WidthFact), (int)(23 * WidthFact));
            SetControl(m_OptionBtn, appBoundPoint, appBoundSize);
        }

        /// <summary>
        /// Places the hidden "Options" label 27 scaled pixels below item 1's top; the hover and
        /// leave handlers toggle its visibility. It must run before the button can be hovered,
        /// because those handlers use toolTipLabel.
        /// </summary>
        public void SettooltipforOptionsButton(int parent)
        {
            toolTipLabel = new Label();
            toolTipLabel.AutoSize = true;
            toolTipLabel.Name = "toolTipLabel";
            toolTipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            toolTipLabel.BackColor = System.Drawing.Color.LightYellow;
            toolTipLabel.BorderStyle = BorderStyle.FixedSingle;
            toolTipLabel.Text = "Options";
            toolTipLabel.Visible = false;
            RECT appBoundRect = new RECT();
            GetWindowRect(GetDlgItem(parent, 1), ref appBoundRect);
            POINT appBoundPoint = new POINT();
            appBoundPoint.X = (appBoundRect.Right - (int)(5 * WidthFact));
            appBoundPoint.Y = (appBoundRect.Top + (int)(27 * HeightFact));
            ScreenToClient(parent, ref appBoundPoint);
            System.Drawing.Size appBoundSize = new System.Drawing.Size((int)(45 * WidthFact), (int)(13 * HeightFact));
            SetControl(toolTipLabel, appBoundPoint, appBoundSize);
        }

        private void m_OptionBtn_MouseHover(object sender, EventArgs e)
        {
            toolTipLabel.Visible = true;
        }
        private void m_OptionBtn_MouseLeave(object sender, EventArgs e)
        {
            toolTipLabel.Visible = false;
        }
        /// <summary>
        /// Maps the saved format's display text to a format name for the settings window; args[1]
        /// is always "General". A format not listed leaves args[0] null, and it is still passed on.
        /// </summary>
        private void optionButton_Click(object sender, EventArgs e)
        {
            string[] args = new string[2];

            switch (SaveAsFormat)
            {
                case "IGES Files (*.igs;*.iges)":
                    args[0] = "IGES";
                    break;
                case "NX Files (*.prt)":
                    args[0] = "NX";
                    break;
                case "STEP Files (*.stp;*.step)":
                    args[0] = "STEP";
                    break;
                // Both JT file kinds map to the same name.
                case "JT BRep (X_T) Files (*.jt)":
                    args[0] = "JT";
                    break;
                case "JT Visualization Files (*.jt)":
                    args[0] = "JT";
                    break;
                case "STL Binary Files (*.STL)":
                    args[0] = "STL";
                    break;
                case "CATIA V5 Files (*.CATPart;*.CATProduct)":
                    args[0] = "CATIA V5";
                    break;
                case "SolidWorks Files (*.sldprt;*.sldasm)":
                    args[0] = "SOLIDWORKS";
                    break;
            }
            args[1] = "General";
            m_pMainApp.ShowCustomSettingsUI("Translation", args, false,args[0]);   
        }
    }
}
