/*
 * Drives the license wizard's navigation buttons and its reactions to user input on a tabbed form
 * whose current page is held in m_tabIndex. ChangeButtonsSettings selects that tab and resets the
 * Prev, Next and Finish buttons to a baseline. It then applies per-tab labels, visibility, enabled
 * state and default button. OnActivated runs when the form is activated; it shows a pending status
 * message once for tabs 0, 2 and 26 by reading and then clearing m_bStatusFlag, and otherwise
 * gates Next on the registration ID fields, as the ValueChanged handlers also do while the user
 * types. Click handlers choose the registration path or open license and feature links, and
 * ChangeApplicationName rebrands the title, labels, link labels and option items when m_appName
 * names another product.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.FormattedLinkLabel;
using DRARINIX.DRARINIXControls;
using System.Resources;
using System.Diagnostics;
using Infragistics.Win.UltraWinTabControl;

namespace DRARINIX.DocumentManager {
    /// <summary>
    /// Summary description for DRARINIXLicenseWizard.
    /// </summary>
    internal partial class DRARINIXLicenseWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm {
        #region  Name : Internal Method ChangeButtonsSettings    
        /// <summary>
        /// Selects the page for m_tabIndex and then reconfigures the three wizard buttons for it.
        /// Every call first restores the saved locations nextLoc, prevLoc and finishLoc, because
        /// tabs 3, 10 and 43 move Prev and those moves would otherwise carry over to the next page.
        /// For example, with m_tabIndex = 3 the buttons are reset, Next is hidden and Prev moves to
        /// nextLoc.X on Finish's row, so Back takes the slot Next would use.
        /// </summary>
        public void ChangeButtonsSettings() {
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[m_tabIndex];
            this.drarinixButtonNext.Location = this.nextLoc;
            this.drarinixButtonPrev.Location = this.prevLoc;
            this.drarinixButtonFinish.Location = this.finishLoc;

            // AcceptButton is cleared so that Enter activates a button only on the tabs whose case
            // below assigns one again; otherwise a default from the previous page would remain.
            this.AcceptButton = null;

            // All three buttons are shown as a baseline and each case then hides what its page
            // does not use; tabs 41, 44 and 46 and any index not listed keep this baseline along
            // with whatever texts the buttons already had.
            this.drarinixButtonPrev.Show();
            this.drarinixButtonNext.Show();
            this.drarinixButtonFinish.Show();
            // Enabled state is reset only when no status message is pending; while m_bStatusFlag
            // is true the buttons keep their current state so OnActivated can display the message
            // and disable Next before clearing the flag.
            if (!this.m_bStatusFlag) {
                this.drarinixButtonFinish.Enabled = true;
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonPrev.Enabled = true;
            } 

            // Cases group pages by button layout; several of them enable or disable individual
            // buttons again, overriding the reset above.
            switch (m_tabIndex) {
                // Terminal pages: only Finish remains, labeled Close, bound to Enter and given
                // focus.
                case 2:
                case 6:
                case 12:
                case 16:
                case 25:
                case 31:
                case 36:
                case 37:
                case 47:
                case 48:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.drarinixButtonFinish.Text = "Close";
                    this.AcceptButton = this.drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();

                    // Next is hidden on tab 2, but its text is reset so that a label such as
                    // Confirm from tabs 1 or 28 does not linger on a later page that shows Next
                    // without setting its text.
                    if (m_tabIndex == 2)
                        this.drarinixButtonNext.Text = "Next";
                    break;

                // Setting CheckedIndex to 0 on both option sets starts with the first choice
                // selected; the explicit states below match what the ValueChanged handlers apply
                // for index 0, Next on and Finish off, whether or not those events fire.
                case 38:
                case 45:
                    this.drarinixRadioButton1.CheckedIndex = 0;
                    this.drarinixRadioButton2.CheckedIndex = 0;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Show();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonFinish.Enabled = false;
                    this.drarinixButtonFinish.Text = "OK";
                    this.drarinixButtonNext.Text = "Next";
                    break;


                // Prev stays hidden here, although it is still moved to its own column on Finish's
                // row and relabeled.
                case 43:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonFinish.Enabled = true;
                    System.Drawing.Point prevNewLoc = new System.Drawing.Point(this.prevLoc.X, this.drarinixButtonFinish.Location.Y);
                    this.drarinixButtonPrev.Location = prevNewLoc;
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                // Only an OK Finish button, bound to Enter; unlike the Close pages it is not given
                // focus.
                case 29:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.drarinixButtonFinish.Text = "OK";
                    this.AcceptButton = this.drarinixButtonFinish;
                    break;
                // Prev is moved to nextLoc.X on Finish's row because Next is hidden, so Back fills
                // the empty Next slot; tab 10 uses the same layout.
                case 3:
                    this.drarinixButtonNext.Hide();
                    System.Drawing.Point prevNewLoc1 = new System.Drawing.Point(this.nextLoc.X, this.drarinixButtonFinish.Location.Y);
                    this.drarinixButtonPrev.Location = prevNewLoc1;
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                // Middle pages with full navigation where Finish closes the wizard.
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 18:
                case 19:
                case 24:					
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                // Same three buttons as the group above, but Finish is labeled Cancel.
                case 11:
                case 13:
                case 14:
                case 15:
                case 17:
                case 20:
                case 21:
                case 22:
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                // Confirmation page: Next becomes Confirm, is bound to Enter and takes focus; tab
                // 1 uses the same layout.
                case 28:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Confirm";
                    this.AcceptButton = this.drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;
                case 23:
                case 40:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                case 27:
                case 34:
                case 35:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.AcceptButton = this.drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                case 30:
                case 32:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Proceed";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                // Next starts disabled and is enabled only once drarinixRegistrationIDEditBox has
                // text, either by OnActivated or by that box's ValueChanged handler; Refresh
                // repaints the form at once.
                case 0:
                    this.drarinixButtonNext.Enabled = false;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    this.Refresh();
                    break;
                // OnActivated rechecks the box only for tab 26; on tab 33 Next is enabled solely
                // by drarinixTab27RegIDEditBox_ValueChanged once text is entered.
                case 26:
                case 33:
                    // Same gating as tab 0, but driven by drarinixTab27RegIDEditBox.
                    this.drarinixButtonNext.Enabled = false;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                case 10:
                    this.drarinixButtonNext.Hide();
                    System.Drawing.Point prevNewLoc2 = new System.Drawing.Point(this.nextLoc.X, this.drarinixButtonFinish.Location.Y);
                    this.drarinixButtonPrev.Location = prevNewLoc2;
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                case 1:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Confirm";
                    this.AcceptButton = this.drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                // Like tabs 30 and 32 but Finish reads Cancel, and Next is explicitly re-enabled
                // even while a status message is pending.
                case 42:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonNext.Text = "Proceed";
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                // Next stays visible on this page only when m_bIsNextRegInNotifyError is true; its
                // text is still set so it reads correctly in that case.
                case 39:
                    if (!m_bIsNextRegInNotifyError) {
                        this.drarinixButtonNext.Hide();
                    }
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;
                case 41:
                case 44:
                case 46:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region  Name : Event DRARINIXLicenseWizard_Activated
        /// <summary>
        /// Forwards the Activated event to the private parameterless OnActivated, which is an
        /// overload and does not override Form.OnActivated(EventArgs), so the base class still
        /// raises the event as usual.
        /// </summary>
        private void DRARINIXLicenseWizard_Activated(object sender, System.EventArgs e) {
            this.OnActivated();
        }
        #endregion

        #region  Name : Event OnActivated
        /// <summary>
        /// Runs each time the form becomes active. A pending status message is shown once:
        /// m_bStatusFlag is cleared after the text is copied, so the next activation takes the
        /// ordinary path. For example, on tab 0 with the flag set, drarinixThreadLabel1 shows
        /// m_statusMessage and Next is disabled; on the following activation the label is blanked
        /// and Next is enabled only if the registration ID box has text.
        /// </summary>
        private void OnActivated() {
            if (this.drarinixTabControl1.SelectedTab.Index == 0) {
                if (m_bStatusFlag) {
                    this.drarinixThreadLabel1.Text = this.m_statusMessage;
                    this.drarinixButtonNext.Enabled = false;                            
                    m_bStatusFlag = false;
                }
                else {
                    this.drarinixThreadLabel1.Text = " ";//Bug#31570 It should be space otherwise the label will not appear 
                    if (this.drarinixRegistrationIDEditBox.Text.Length == 0) {
                        this.drarinixButtonNext.Enabled = false;
                    }
                    else {
                        this.drarinixButtonNext.Enabled = true;
                    }
                }
            }
            // Tab 2 only ever displays the status. Within this method the flag is cleared only on
            // tabs 0, 2 and 26; on any other tab it remains set.
            if (this.drarinixTabControl1.SelectedTab.Index == 2 && m_bStatusFlag) {
                this.drarinixTab3Label1.Text = this.m_statusMessage;
                m_bStatusFlag = false;
            }
            if (this.drarinixTabControl1.SelectedTab.Index == 26) {
                if (m_bStatusFlag) {
                    // m_buttonString is also set to Next before the message is shown; the rest
                    // mirrors tab 0, using drarinixThreadLabel2 and drarinixTab27RegIDEditBox.
                    m_buttonString = "Next";
                    this.drarinixThreadLabel2.Text = this.m_statusMessage;
                    this.drarinixButtonNext.Enabled = false;
                    m_bStatusFlag = false;
                }
                else {
                    if (this.drarinixTab27RegIDEditBox.Text.Length == 0) {
                        this.drarinixButtonNext.Enabled = false;
                    }
                    else {
                        this.drarinixButtonNext.Enabled = true;
                    }
                    this.drarinixThreadLabel2.Text = " ";
                }
            }
            // Refresh repaints after the label and button changes, whichever branch ran.
            this.Refresh();
        }
        #endregion

        #region Event drarinixTab16ComboBox_KeyPress
        // To check whether the key is a function key or not 
        private void drarinixTab16ComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Both combo box handlers pass their sender and the same KeyPressEventArgs to
            // KeyPressEventinCombo, so any change it makes to e.Handled applies to this key press.
            KeyPressEventinCombo(sender,e);
        }
        #endregion

        #region Event drarinixTab25ComboBox_KeyPress
        // To check whether the key is a function key or not 
        private void drarinixTab25ComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            KeyPressEventinCombo(sender,e);
        }
        #endregion

        #region  Event drarinixButton1_Click
        /// <summary>
        /// Choosing New stores "New" in m_ProductRegistrationDialogIndex and sets m_buttonString
        /// before m_ButtonStep runs, so both values are in place when the step is taken.
        /// </summary>
        private void drarinixButton1_Click(object sender, System.EventArgs e) {
            m_ProductRegistrationDialogIndex = "New";
            m_buttonString = "Next";
            m_ButtonStep("Next");
        }
        #endregion

        #region  Event drarinixButton2_Click
        /// <summary>
        /// Same sequence as the New path, but records "Existing".
        /// </summary>
        private void drarinixButton2_Click(object sender, System.EventArgs e) {
            m_ProductRegistrationDialogIndex = "Existing";
            m_buttonString = "Next";
            m_ButtonStep("Next");
        }
        #endregion

        #region  Event drarinixButton3_Click
        /// <summary>
        /// Advances without recording a registration choice, so m_ProductRegistrationDialogIndex
        /// keeps whatever value it already had.
        /// </summary>
        private void drarinixButton3_Click(object sender, System.EventArgs e) {
            m_buttonString = "Next";
            m_ButtonStep("Next");
        }
        #endregion

        #region  Event drarinixRegistrationIDEditBox_ValueChanged
        /// <summary>
        /// Next is enabled exactly when the box holds at least one character; a single space
        /// counts, so only an empty box blocks it.
        /// </summary>
        private void drarinixRegistrationIDEditBox_ValueChanged(object sender, System.EventArgs e) {
            if (this.drarinixRegistrationIDEditBox.Text.Length == 0) {
                this.drarinixButtonNext.Enabled = false;
            }
            else {
                this.drarinixButtonNext.Enabled = true;
            }
        }
        #endregion

        #region  Event drarinixRadioButton1_ValueChanged
        /// <summary>
        /// Index 0 enables only Next and any other index enables only Finish, so exactly one of the
        /// two is enabled after each change.
        /// </summary>
        private void drarinixRadioButton1_ValueChanged(object sender, System.EventArgs e) {
            if (this.drarinixRadioButton1.CheckedIndex == 0) {
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonFinish.Enabled = false;
            }
            else {
                this.drarinixButtonNext.Enabled = false;
                this.drarinixButtonFinish.Enabled = true;
            }
        }
        #endregion

        #region  Event drarinixRadioButton2_ValueChanged
        /// <summary>
        /// Same rule as drarinixRadioButton1, applied to the second option set.
        /// </summary>
        private void drarinixRadioButton2_ValueChanged(object sender, System.EventArgs e) {
            if (this.drarinixRadioButton2.CheckedIndex == 0) {
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonFinish.Enabled = false;
            }
            else {
                this.drarinixButtonNext.Enabled = false;
                this.drarinixButtonFinish.Enabled = true;
            }
        }
        #endregion

        #region  Event drarinixLinkLabel7_LinkClicked
        /// <summary>
        /// Passes m_appLicensePath to Process.Start; it is the same target that
        /// ChangeLinkLabelsText writes into the licensing links' href.
        /// </summary>
        private void drarinixLinkLabel7_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e) {
            Process.Start(m_appLicensePath);
        }
        #endregion

        #region  Event drarinixTab5LinkLabel1_LinkClicked
        /// <summary>
        /// Opens m_appLicMoveUrlPath the same way; unlike the other two paths, this one is not
        /// written into any link text in this file.
        /// </summary>
        private void drarinixTab5LinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e) {
            Process.Start(m_appLicMoveUrlPath);
        }
        #endregion

        #region  Event drarinixTab15LinkLabel1_LinkClicked
        /// <summary>
        /// Opens m_appFeatureUrlPath, which also forms the Features href set on
        /// drarinixLinkLabelTab15.
        /// </summary>
        private void drarinixTab15LinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e) {
            Process.Start(this.m_appFeatureUrlPath);
        }
        #endregion

        #region private Method ChangeApplicationName
        /// <summary>
        /// Rebrands the form for the product in m_appName. Null or exactly "EnSuite" returns early
        /// and leaves all text unchanged; any other value sets the title, e.g. "MyApp" gives "MyApp
        /// License", then updates labels, link labels and option items in that order.
        /// </summary>
        private void ChangeApplicationName() {
            if (m_appName == null) {
                return;
            }
            if (m_appName == "EnSuite") {
                return;
            }
            this.Text = m_appName + " License";

            ChangeLabelsText();
            ChangeLinkLabelsText();
            ChangeRadioButtonsText();
        }
        #endregion

        #region private Method ChangeObjectsText

        // Change the text of the object - Label, LinkLabel and RadioButton
        private void ChangeObjectsText(ArrayList objList) {
            // Each entry is handled by runtime type: DRARINIXLabel through Text, DRARINIXLinkLabel
            // through its Value converted to a string, ValueListItem through DisplayText. Entries
            // of any other type, and null entries, fail all three checks and are skipped. Replace
            // is ordinal and case-sensitive, so "Welcome to EnSuite" becomes "Welcome to MyApp"
            // while "ENSUITE" is left alone. For link labels the replacement also runs inside any
            // link markup held in Value.
            foreach (object obj in objList) {
                if (obj is DRARINIXLabel) {
                    DRARINIXLabel lab = obj as DRARINIXLabel;
                    String oldStr = lab.Text;
                    String newStr = oldStr.Replace("EnSuite", m_appName);
                    lab.Text = newStr;
                }
                else if (obj is DRARINIXLinkLabel) {
                    DRARINIXLinkLabel lab = obj as DRARINIXLinkLabel;
                    String oldStr = lab.Value.ToString();
                    String newStr = oldStr.Replace("EnSuite", m_appName);
                    lab.Value = newStr;
                }
                else if (obj is ValueListItem) {
                    ValueListItem lab = obj as ValueListItem;
                    String oldStr = lab.DisplayText;
                    String newStr = oldStr.Replace("EnSuite", m_appName);
                    lab.DisplayText = newStr;
                }
            }
        }

        #endregion 

        #region private Method ChangeLabelsText

        /// <summary>
        /// Gathers labels and link labels from many tabs into one list; ChangeObjectsText picks the
        /// property to edit from each item's type, so both kinds can be mixed. A control missing
        /// from this list keeps "EnSuite" in its text.
        /// </summary>
        private void ChangeLabelsText() {
            ArrayList labList = new ArrayList();
            labList.Add(this.drarinixLabel31);
            labList.Add(this.drarinixLinkLabelTab2);
            labList.Add(this.drarinixTab8Label4);
            labList.Add(this.drarinixTab10Label1);
            labList.Add(this.drarinixTab11LinkLabel);
            labList.Add(this.drarinixTab12noteLinkLabel);
            labList.Add(this.drarinixTab14Label6);
            labList.Add(this.drarinixTab14Label5);
            labList.Add(this.drarinixTab16LinkLabel);
            labList.Add(this.drarinixTab25noteLinkLabel);
            labList.Add(this.drarinixTab27Label1);
            labList.Add(this.drarinixTab28LinkLabel);
            labList.Add(this.drarinixTab29Label1);
            labList.Add(this.drarinixTab29Label2);
            labList.Add(this.drarinixTab29LinkLabel);
            labList.Add(this.drarinixTab30LinkLabel);
            labList.Add(this.drarinixTab31Label4);
            labList.Add(this.drarinixLabel115);
            labList.Add(this.drarinixLabel113);
            labList.Add(this.drarinixLabel129);
            labList.Add(this.drarinixTab34LinkLabel);
            labList.Add(this.drarinixLabel26);
            labList.Add(this.drarinixLabel15);
            labList.Add(this.drarinixLabel95);
            labList.Add(this.drarinixLabel94);
            labList.Add(this.drarinixLabel102);

            ChangeObjectsText(labList);
        }

        #endregion 

        #region private Method ChangeLinkLabelsText
        /// <summary>
        /// Unlike ChangeObjectsText, this rebuilds each Value from scratch, so existing text in
        /// these link labels is replaced rather than edited. Each control is cast to
        /// UltraFormattedTextEditorBase to set its formatted Value.
        /// </summary>
        private void ChangeLinkLabelsText() {
            string oldStr;
            string newStr;
            string userguideStr;

            // With m_appName "MyApp" and m_appLicensePath "lic.htm" this gives: For more
            // information on MyApp licensing, click <a href="lic.htm">here</a>. The same string is
            // then assigned to each of the link labels listed below.
            oldStr = "For more information on " + m_appName + 
                " licensing, click <a href=\"" + 
                m_appLicensePath + "\">here</a>";

            ((UltraFormattedTextEditorBase)drarinixLinkLabel7).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel34).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel33).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel35).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel39).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel32).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel31).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel30).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel29).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel40).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel28).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel27).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel26).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel25).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel24).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel23).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel22).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel21).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel20).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel19).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel5).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel41).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel2).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel36).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel18).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel17).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel16).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel15).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel42).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel3).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel14).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel9).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel13).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel12).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel43).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel11).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel10).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel1).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel8).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel6).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel37).Value = oldStr;
            ((UltraFormattedTextEditorBase)drarinixLinkLabel38).Value = oldStr;

            // drarinixLinkLabel44 gets its own wording, still linking to m_appLicensePath under
            // the text License.
            newStr = "Click <a href=\"" + m_appLicensePath + "\">License</a>" +
                " to view " + m_appName + " subscription license and the procedure to place an order";
            ((UltraFormattedTextEditorBase)drarinixLinkLabel44).Value = newStr;

            // The Features link on drarinixLinkLabelTab15 targets m_appFeatureUrlPath, the same
            // path opened by drarinixTab15LinkLabel1_LinkClicked.
            userguideStr = "Click <a href=\"" + this.m_appFeatureUrlPath + "\">Features</a>" +
                " to view the capabilities of " + m_appName + " and how it is useful for you";

            ((UltraFormattedTextEditorBase)this.drarinixLinkLabelTab15).Value = userguideStr;
        }
        #endregion

        #region private Method ChangeRadioButtonsText
        /// <summary>
        /// Collects single option items by index rather than whole option sets, so only the listed
        /// entries are renamed; for drarinixRadioButton1 and drarinixRadioButton2 only the second
        /// item, index 1, changes and the first keeps its text.
        /// </summary>
        private void ChangeRadioButtonsText() {

            ArrayList raBtnList = new ArrayList();
            raBtnList.Add(((UltraOptionSet)this.drarinixTab8RadioButton).Items[0]);
            raBtnList.Add(((UltraOptionSet)this.drarinixTab15RadioButton).Items[0]);
            raBtnList.Add(((UltraOptionSet)this.drarinixTab15RadioButton).Items[1]);
            raBtnList.Add(((UltraOptionSet)this.drarinixTab19RadioButton).Items[0]);
            raBtnList.Add(((UltraOptionSet)this.drarinixTab19RadioButton).Items[1]);
            raBtnList.Add(((UltraOptionSet)this.drarinixRadioButton1).Items[1]);
            raBtnList.Add(((UltraOptionSet)this.drarinixRadioButton2).Items[1]);

            ChangeObjectsText(raBtnList);
        }
        #endregion

        /// <summary>
        /// Gives drarinixTab27RegIDEditBox the same rule as the tab 0 registration box: any text
        /// enables Next, and an empty box disables it.
        /// </summary>
        private void drarinixTab27RegIDEditBox_ValueChanged(object sender, System.EventArgs e) {
            if (this.drarinixTab27RegIDEditBox.Text.Length == 0) {
                this.drarinixButtonNext.Enabled = false;
            }
            else {
                this.drarinixButtonNext.Enabled = true;
            }
        }


        /// <summary>
        /// Enter in this box calls the Next click handler directly, but only while Next is enabled,
        /// so an empty ID cannot advance. Tabs 26 and 33, which gate on this box, set no
        /// AcceptButton, so Enter is handled here. The KeyEventArgs is passed as the EventArgs
        /// argument.
        /// </summary>
        private void drarinixTab27RegIDEditBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return && this.drarinixButtonNext.Enabled) {
                drarinixButtonNext_Click(this.drarinixButtonNext, e);
            }
        }

        /// <summary>
        /// Releases the designer components container only on an explicit dispose, then always
        /// calls the base Dispose so the form's own cleanup runs on both paths.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
