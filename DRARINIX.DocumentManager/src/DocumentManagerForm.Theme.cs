/*
 * Styles the document manager form's Infragistics ribbon and tabbed MDI area, and adds two small
 * helpers. Each theme method builds fresh Appearance objects and assigns them to properties of
 * m_toolbarsManager.Ribbon and ultraTabbedMdiManager1. The blue and silver variants also set the
 * static Office2010ColorTable.ColorScheme, so that choice applies process-wide rather than per
 * form. No theme method resets what another one sets. Running SetBlackTheme and then SetBlueTheme
 * keeps the black caption, tab area and quick access toolbar colors, because the blue theme only
 * overrides group captions and the MDI appearance. GetDisabledImage produces a darkened grayscale
 * copy of an image, and the dropdown handler hides one quick-access menu item for ribbon group
 * popups.
 */
using System.Windows.Forms;
using DRARINIX;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;

namespace DRARINIX.DocumentManager
{
    partial class DocumentManagerForm : System.Windows.Forms.Form
    {
        #region BlackTheme
        /// <summary>
        /// Leaves Office2010ColorTable.ColorScheme as it was, so these overrides paint over
        /// whichever scheme was set last. Unlike the silver theme, it assigns no tool images.
        /// </summary>
        void SetBlackTheme()
        {
            Infragistics.Win.Appearance caption1 = new Infragistics.Win.Appearance();
            caption1.BackColor = Color.Black;
            caption1.BackColor2 = Color.DimGray;
            caption1.BorderColor = Color.Transparent;
            caption1.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.CaptionAreaActiveAppearance = caption1;
            Infragistics.Win.Appearance CaptionAppearance = new Infragistics.Win.Appearance();
            // Gradient from a dark gray (64,64,64) to a light gray (199,199,199) with white
            // caption text. The text contrasts with the dark start of the gradient.
            CaptionAppearance.BackColor = Color.FromArgb(64, 64, 64);
            CaptionAppearance.BackColor2 = Color.FromArgb(199, 199, 199);
            CaptionAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            CaptionAppearance.BorderColor2 = Color.Gray;
            CaptionAppearance.ForeColor = Color.White;
            m_toolbarsManager.Ribbon.CaptionAreaAppearance = CaptionAppearance;
            // Rounded etched borders frame each ribbon group. They use the gray border colors
            // given in the group appearance below.
            m_toolbarsManager.Ribbon.GroupBorderStyle = UIElementBorderStyle.Rounded1Etched;

            #region Group Settings Group Appearance
            Infragistics.Win.Appearance groupAppearance = new Infragistics.Win.Appearance();
            groupAppearance.BackColor = Color.LightGray;
            groupAppearance.BackColor2 = Color.WhiteSmoke;
            // Each group fills with a diagonal gradient from LightGray to WhiteSmoke. It sits on
            // the dark tab area set further down.
            groupAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            groupAppearance.BorderColor = Color.Gray;
            groupAppearance.BorderColor2 = Color.Gray;
            m_toolbarsManager.Ribbon.GroupSettings.Appearance = groupAppearance;
            #endregion

            #region Group Settings Group Caption Appearance
            Infragistics.Win.Appearance groupCaptionAppearance = new Infragistics.Win.Appearance();
            // All three themes set CanCollapse to False, so groups keep their full layout
            // whichever theme ran last.
            m_toolbarsManager.Ribbon.GroupSettings.CanCollapse = DefaultableBoolean.False;
            groupCaptionAppearance.BackColor = Color.Gray;             
            groupCaptionAppearance.BackColor2 = Color.Gray;
            groupCaptionAppearance.ForeColor = Color.White;
            m_toolbarsManager.Ribbon.GroupSettings.CaptionAppearance = groupCaptionAppearance;
            #endregion

            #region Group Settings Tool Appearance
            Infragistics.Win.Appearance toolAppearance = new Infragistics.Win.Appearance();
            // Transparent tool backgrounds let the group gradient show through behind each tool.
            // Only the black text color is imposed.
            toolAppearance.BackColor = Color.Transparent;
            toolAppearance.BackColor2 = Color.Transparent;
            toolAppearance.ForeColor = Color.Black;
            m_toolbarsManager.Ribbon.GroupSettings.ToolAppearance = toolAppearance;
            #endregion

            #region Quick Access Toolbar Appearance
            // Quick access toolbar borders are hidden so the toolbar blends into the dark caption.
            Infragistics.Win.Appearance rbSettingsAppearance = new Infragistics.Win.Appearance();
            rbSettingsAppearance.BorderColor = Color.Transparent;
            rbSettingsAppearance.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.QuickAccessToolbar.Settings.Appearance = rbSettingsAppearance;

            Infragistics.Win.Appearance rbSettingsBottomAreaAppearance = new Infragistics.Win.Appearance();
            // Only the second border color is cleared here, so BorderColor of the bottom area
            // keeps its default.
            rbSettingsBottomAreaAppearance.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.QuickAccessToolbar.Settings.BottomAreaAppearance = rbSettingsBottomAreaAppearance;

            Infragistics.Win.Appearance rbSettingsToolAppearance = new Infragistics.Win.Appearance();
            rbSettingsToolAppearance.BorderColor = Color.Transparent;
            rbSettingsToolAppearance.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.QuickAccessToolbar.Settings.ToolAppearance = rbSettingsToolAppearance;

            Infragistics.Win.Appearance rbSettingsTopAreaAppearance = new Infragistics.Win.Appearance();
            rbSettingsTopAreaAppearance.BackColor = Color.DimGray;
            rbSettingsTopAreaAppearance.BackColor2 = Color.DarkGray;
            // ForwardDiagonal is used here while most other gradients in this method run
            // BackwardDiagonal. The top area therefore shades in the opposite direction.
            rbSettingsTopAreaAppearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
            rbSettingsTopAreaAppearance.BorderColor = Color.Transparent;
            rbSettingsTopAreaAppearance.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.QuickAccessToolbar.Settings.TopAreaAppearance = rbSettingsTopAreaAppearance;
            #endregion

            #region TabSettings
            Infragistics.Win.Appearance tabAreaAppearance = new Infragistics.Win.Appearance();
            tabAreaAppearance.BackColor = Color.FromArgb(64, 64, 64);
            tabAreaAppearance.BackColor2 = Color.FromArgb(64, 64, 64);
            tabAreaAppearance.BorderColor = Color.Transparent;
            tabAreaAppearance.BorderColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.TabAreaAppearance = tabAreaAppearance;

            Infragistics.Win.Appearance rbTabSettingsAppearance = new Infragistics.Win.Appearance();
            rbTabSettingsAppearance.BorderColor = Color.Transparent;
            rbTabSettingsAppearance.BorderColor2 = Color.Transparent;
            rbTabSettingsAppearance.ForeColor = Color.White;
            m_toolbarsManager.Ribbon.TabSettings.Appearance = rbTabSettingsAppearance;

            Infragistics.Win.Appearance rbTabSettingsClientAreaAppearance = new Infragistics.Win.Appearance();
            // The client area under the tabs shades from DarkGray to WhiteSmoke with dim gray
            // borders. It frames the lighter groups.
            rbTabSettingsClientAreaAppearance.BackColor = Color.DarkGray;
            rbTabSettingsClientAreaAppearance.BackColor2 = Color.WhiteSmoke;
            rbTabSettingsClientAreaAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            rbTabSettingsClientAreaAppearance.BorderColor = Color.DimGray;
            rbTabSettingsClientAreaAppearance.BorderColor2 = Color.DimGray;
            m_toolbarsManager.Ribbon.TabSettings.ClientAreaAppearance = rbTabSettingsClientAreaAppearance;

            Infragistics.Win.Appearance rbTabSettingsSelectedTabItemAppearance = new Infragistics.Win.Appearance();
            rbTabSettingsSelectedTabItemAppearance.BackColor = Color.Gainsboro;
            rbTabSettingsSelectedTabItemAppearance.BackColor2 = Color.WhiteSmoke;
            rbTabSettingsSelectedTabItemAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            rbTabSettingsSelectedTabItemAppearance.BorderColor = Color.Gray;
            rbTabSettingsSelectedTabItemAppearance.BorderColor2 = Color.Transparent;
            rbTabSettingsSelectedTabItemAppearance.FontData.Bold = DefaultableBoolean.True;
            rbTabSettingsSelectedTabItemAppearance.ForeColor = Color.Black;
            m_toolbarsManager.Ribbon.TabSettings.SelectedTabItemAppearance = rbTabSettingsSelectedTabItemAppearance;

            Infragistics.Win.Appearance rbTabSettingsTabItemAppearance = new Infragistics.Win.Appearance();
            rbTabSettingsTabItemAppearance.BackColor = Color.Transparent;
            rbTabSettingsTabItemAppearance.BackColor2 = Color.Transparent;
            m_toolbarsManager.Ribbon.TabSettings.TabItemAppearance = rbTabSettingsTabItemAppearance;
            #endregion

            #region UltraTabbedMdiManager

            Infragistics.Win.Appearance ultraTabbedMdiManagerAppearance = new Infragistics.Win.Appearance();
            ultraTabbedMdiManagerAppearance.BackColor = Color.WhiteSmoke;
            ultraTabbedMdiManagerAppearance.BackColor2 = Color.Gainsboro;
            ultraTabbedMdiManagerAppearance.ForeColor = Color.Black;
            ultraTabbedMdiManagerAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            ultraTabbedMdiManager1.Appearance = ultraTabbedMdiManagerAppearance;

            #endregion

            #region Group Settings HotTrackGroup Appearance
            Infragistics.Win.Appearance appearanceHotTrackGroupAppearance = new Infragistics.Win.Appearance();
            // While the mouse is over a group, its fill switches to a Silver-to-WhiteSmoke
            // gradient with silver borders.
            appearanceHotTrackGroupAppearance.BackColor = Color.Silver;
            appearanceHotTrackGroupAppearance.BackColor2 = Color.WhiteSmoke;
            appearanceHotTrackGroupAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            appearanceHotTrackGroupAppearance.BorderColor = Color.Silver;
            appearanceHotTrackGroupAppearance.BorderColor2 = Color.Silver;
            m_toolbarsManager.Ribbon.GroupSettings.HotTrackGroupAppearance = appearanceHotTrackGroupAppearance;
            #endregion

            #region Group Settings HotTrackGroupCaption Appearance
            Infragistics.Win.Appearance appearanceHotTrackCaption = new Infragistics.Win.Appearance();
            appearanceHotTrackCaption.BackColor = Color.DimGray;
            appearanceHotTrackCaption.BackColor2 = Color.DimGray;
            m_toolbarsManager.Ribbon.GroupSettings.HotTrackCaptionAppearance = appearanceHotTrackCaption;
            #endregion
        }
        #endregion

        #region BlueTheme
        /// <summary>
        /// Sets only the scheme, group captions, CanCollapse and the MDI appearance. Every other
        /// ribbon appearance keeps its earlier value.
        /// </summary>
        void SetBlueTheme()
        {
            // The static color scheme drives the default colors that the Infragistics Office 2010
            // look draws with.
            Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Blue;

            #region Ribbon control caption
            Infragistics.Win.Appearance appearanceCaption = new Infragistics.Win.Appearance();
            m_toolbarsManager.Ribbon.GroupSettings.CanCollapse = DefaultableBoolean.False;
            // Equal colors give a solid LightSteelBlue caption in place of a gradient.
            appearanceCaption.BackColor = Color.LightSteelBlue;
            appearanceCaption.BackColor2 = Color.LightSteelBlue;
            m_toolbarsManager.Ribbon.GroupSettings.CaptionAppearance = appearanceCaption;
            #endregion

            #region Ultra Dock Manager Tabbed Mdi Manager
            Infragistics.Win.Appearance appearanceUDmInquiryTabbedMdiManager = new Infragistics.Win.Appearance();
            // Both back colors are AliceBlue, so the BackwardDiagonal gradient style below has no
            // visible effect.
            appearanceUDmInquiryTabbedMdiManager.BackColor = Color.AliceBlue;
            appearanceUDmInquiryTabbedMdiManager.BackColor2 = Color.AliceBlue;
            appearanceUDmInquiryTabbedMdiManager.ForeColor = Color.Black;
            appearanceUDmInquiryTabbedMdiManager.BackGradientStyle = GradientStyle.BackwardDiagonal;
            ultraTabbedMdiManager1.Appearance = appearanceUDmInquiryTabbedMdiManager;
            #endregion
        }
        #endregion

        #region SilverTheme
        /// <summary>
        /// The only theme that also assigns tool images; it does so before setting appearances.
        /// </summary>
        void SetSilverTheme()
        {
            Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Silver;
            // Swaps the icons of the shared infrastructure tools for this application's resource
            // images.
            SetAppSpecificImagesForInfrastructureTools();

            #region Ribbon control caption
            Infragistics.Win.Appearance appearanceCaption = new Infragistics.Win.Appearance();
            m_toolbarsManager.Ribbon.GroupSettings.CanCollapse = DefaultableBoolean.False;
            // Solid Gainsboro group captions, since both colors are the same.
            appearanceCaption.BackColor = Color.Gainsboro;
            appearanceCaption.BackColor2 = Color.Gainsboro;
            m_toolbarsManager.Ribbon.GroupSettings.CaptionAppearance = appearanceCaption;
            #endregion

            #region Ultra Dock Manager Tabbed Mdi Manager
            Infragistics.Win.Appearance appearanceUDmInquiryTabbedMdiManager = new Infragistics.Win.Appearance();
            // The MDI tabs shade diagonally from WhiteSmoke to Gainsboro with black text.
            appearanceUDmInquiryTabbedMdiManager.BackColor = Color.WhiteSmoke;
            appearanceUDmInquiryTabbedMdiManager.BackColor2 = Color.Gainsboro;
            appearanceUDmInquiryTabbedMdiManager.ForeColor = Color.Black;
            appearanceUDmInquiryTabbedMdiManager.BackGradientStyle = GradientStyle.BackwardDiagonal;
            ultraTabbedMdiManager1.Appearance = appearanceUDmInquiryTabbedMdiManager;
            #endregion
        }
        #endregion

        #region SetAppSpecificImagesForInfrastructureTools
        /// <summary>
        /// Tools are looked up by their string keys. Renaming a tool key in the toolbars manager
        /// means updating the matching string here. Images go onto SharedProps, so every instance
        /// of a tool shows the same icon.
        /// </summary>
        private void SetAppSpecificImagesForInfrastructureTools()
        {
            //Option tool            
            m_toolbarsManager.Tools["Option"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Settings;
            //Close tool 
            m_toolbarsManager.Tools["Close"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.Close;
            //Tab group tools
            m_toolbarsManager.Tools["New Horizontal Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.TileHorizontal;
            // The tab group tools receive only small images; their large appearances are left as
            // they are.
            m_toolbarsManager.Tools["New Vertical Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.TileVertical;
            m_toolbarsManager.Tools["Move to Previous Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.PreviousTabGroup;
            m_toolbarsManager.Tools["Move to Next Tab Group"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.NextTabGroup;
            //Start Page tool
            m_toolbarsManager.Tools["Start Page"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.StartPage;
            //Switch windows
            m_toolbarsManager.Tools["Switch Windows"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.SwitchWindow;
            //Other tools
            m_toolbarsManager.Tools["Other Tools"].SharedProps.AppearancesLarge.Appearance.Image = Properties.Resources.MoreTools;
            // Other Tools gets both sizes, with a separate 16-pixel resource for the small
            // appearance.
            m_toolbarsManager.Tools["Other Tools"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.MoreTools_16;

        }

        #endregion
            
        /// <summary>
        /// Returns a new Bitmap that the caller owns; the original is only read. Each output R, G
        /// and B equals 0.15·R + 0.59·G + 0.05·B of the input. For example, white (1,1,1) becomes
        /// 0.79 on every channel (about 201 of 255), and pure red becomes 0.15 (about 38). Because
        /// the weights sum to 0.79, the result is both gray and darker.
        /// </summary>
        public Bitmap GetDisabledImage(Image original)
        {
            // A new Bitmap of this size defaults to 32bpp ARGB and starts fully transparent, so
            // transparent areas of the original stay transparent.
            Bitmap GrayScale = new Bitmap(original.Width, original.Height);
            Graphics g = Graphics.FromImage(GrayScale);
            // GDI+ multiplies the pixel row vector by this matrix, so row n holds the weights of
            // input channel n. The fourth row passes alpha through unchanged, and the fifth row
            // adds no offset.
            ColorMatrix MyColorMatrix = new ColorMatrix(new float[][] 
               {
                       new float[] {.15f, .15f, .15f, 0, 0},
                       new float[] {.59f, .59f, .59f, 0, 0},
                       new float[] {.05f, .05f, .05f, 0, 0},
                       new float[] {0, 0, 0, 1, 0},
                       new float[] {0, 0, 0, 0, 1}
               });

            ImageAttributes attributes = new ImageAttributes();
            attributes.SetColorMatrix(MyColorMatrix);
            // Source and destination rectangles have the same pixel size, so the image is
            // recolored without scaling.
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                        0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            // The Graphics is released once drawing finishes; the bitmap itself is returned to the
            // caller.
            g.Dispose();

            return GrayScale;
        }

        /// <summary>
        /// Runs before the toolbar list dropdown opens. It decides whether the add/remove quick
        /// access toolbar item is offered.
        /// </summary>
        private void m_toolbarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // When the event carries no tool, the default setting for the menu item is left as it
            // is.
            if (e.Tool != null)
            {
                // The item is hidden for PopupRibbonGroupTool instances and shown for every other
                // tool. This is the same as !(e.Tool is PopupRibbonGroupTool).
                e.ShowQuickAccessToolbarAddRemoveMenuItem = (e.Tool is PopupRibbonGroupTool) ? false : true;
            }
        }

    }
}
