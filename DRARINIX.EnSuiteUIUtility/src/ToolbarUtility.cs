using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Shared helpers for the Ultra Toolbar Manager
    /// </summary>
    public class ToolbarUtility
    {
        /// <summary>
        /// Set the toolbar visibility
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param>
        /// <param name="state">specifies the visibility state(i.e,True or False)</param>
        public static void SetToolBarVisibleState(UltraToolbarsManager manager,string key, bool state)
        {
            // Check whether is there any objects avilable in the toolbar manager
            if (manager != null)
            {
                // A null manager or an unknown toolbar key leaves everything unchanged.
                if (manager.Toolbars.Exists(key))
                {
                    // Set the toolbar visibility
                    manager.Toolbars[key].Visible = state;
                }
            }
        }

        /// <summary>
        /// Set the state of the Tools 
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param>
        /// <param name="state">specifies the enabled state(i.e,True or False)</param>
        public static void SetToolEnableState(UltraToolbarsManager manager, string key, bool state)
        {
            // Check whether is there any objects avilable in the toolbar manager
            if (manager != null)
            {
                // SharedProps apply to every instance of the tool, so each toolbar and menu copy
                // of it changes together.
                if (manager.Tools.Exists(key))
                {
                    // Set the tool enabled state
                    manager.Tools[key].SharedProps.Enabled = state;
                }
            }
        }

        /// <summary>
        /// Set the tool visibility
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param>
        /// <param name="state">specifies the visibility state(i.e,True or False)</param>
        public static void SetToolVisibleState(UltraToolbarsManager manager, string key, bool state)
        {
            // Check whether is there any objects avilable in the toolbar manager
            if (manager != null)
            {
                // Enabled and Visible both follow state, so a hidden tool is also disabled and a
                // shown tool is also enabled.
                if (manager.Tools.Exists(key))
                {
                    // Set the tool visibility
                    manager.Tools[key].SharedProps.Enabled = state;
                    manager.Tools[key].SharedProps.Visible = state;
                }
            }
        }

        /// <summary>
        /// Set the tool checked state
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="obj">specifies the tool instance</param>
        /// <param name="state">specifies the checked state (i.e.,True or False)</param>
        public static void SetToolCheckState(UltraToolbarsManager manager, object obj, bool state)
        {
            // Check whether is there any objects avilable in the toolbar manager
            if (manager == null)
            {
                // A null manager leaves the tool untouched.
                return;
            }
            // ToolClick is switched off while Checked changes, so setting the state in code does
            // not reach the application's click handlers.
            manager.EventManager.SetEnabled(ToolbarEventIds.ToolClick, false);
            object tool = null;
            // obj is either a tool key or a tool object; a string that is not a known key falls
            // through as itself, matches neither tool type and changes nothing.
            if (obj is string)
            {
                string keyName = obj as string;
                if (manager.Tools.Exists(keyName))
                {
                    tool = manager.Tools[keyName];
                }
            }
            if (tool == null)
            {
                tool = obj;
            }
            // Only StateButtonTool and PopupMenuTool carry a checked state here; any other tool
            // type is ignored.
            if (tool is StateButtonTool)
            {
                ((StateButtonTool)tool).Checked = state;
            }
            else if (tool is PopupMenuTool)
            {
                ((PopupMenuTool)tool).Checked = state;
            }
            // ToolClick ends enabled whatever its state was before the call.
            manager.EventManager.SetEnabled(ToolbarEventIds.ToolClick, true);
        }

        /// <summary>
        /// Get the state button tool checked state
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key</param>
        /// <returns>the boolean value of indicating state (i.e,True or False)</returns>
        public static bool GetToolCheckedState(UltraToolbarsManager manager, string key)
        {
            // Stays false for a null manager, an unknown key, or a tool that is not a
            // StateButtonTool.
            bool sate = false;
            // Check whether is there any objects avilable in the toolbar manager
            if (manager != null)
            {
                if (manager.Tools.Exists(key))
                {
                    StateButtonTool toolbase = manager.Tools[key] as StateButtonTool;
                    if (toolbase != null)
                    {
                        sate = toolbase.Checked;
                    }
                }
            }
            return sate;
        }

        /// <summary>
        /// It retrives the check PopupMenuTool 
        /// </summary>
        /// <param name="popupMenuTools">specifies the popupMenuTools</param>
        /// <param name="checkedTool">specifies the checkedTool</param>
        /// <returns>the boolean value of indicating state (i.e,True or False)</returns>
        public static bool GetPopupMenuCheckedTool(PopupMenuTool popupMenuTools, out StateButtonTool checkedTool)
        {
            // Returns false with checkedTool null when the menu is null or no StateButtonTool in
            // it is checked.
            bool sate = false;
            checkedTool = null;
            if (popupMenuTools != null)
            {
                for (int i = 0; i < popupMenuTools.Tools.Count; i++)
                {
                    // Items that are not StateButtonTool are skipped, and only the first checked
                    // one is reported.
                    StateButtonTool tool = popupMenuTools.Tools.GetItem(i) as StateButtonTool;
                    if (tool != null)
                    {
                        if (tool.Checked)
                        {
                            checkedTool = tool;
                            // Always true at this point, since only a checked tool gets here.
                            sate = tool.Checked;
                            break;
                        }
                    }
                }
            }
            return sate;
        }

        /// <summary>
        /// Sets the toolbar menu checked and uncheck state based on the key based comparison.
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param>
        /// <param name="toolbar">specifies the toolbar object</param>
        public static void SetToolbarCheckAndUncheckState(UltraToolbarsManager manager, string key, UltraToolbar toolbar)
        {
            //Loops through the tools for setting the check and uncheck state 
            foreach (ToolBase toolBase in toolbar.Tools)
            {
                // Equates the input key against the tool key
                if (toolBase.Key.Equals(key))
                {
                    // Sets the Check State against the toolBase
                    SetToolCheckState(manager, toolBase, true);
                }
                else
                {
                    // Sets the uncheck state against the toolBase
                    SetToolCheckState(manager, toolBase, false);
                }
            }
        }

        /// <summary>
        /// Copy the small image appearance of the given tool to the tool with the given key
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param>
        /// <param name="toolBase">specifies the tool base object</param>
        public static void ChangePopupMenuImage(UltraToolbarsManager manager, string key, ToolBase toolBase)
        {
            // Get the images
            Appearance img = (Appearance)toolBase.SharedProps.AppearancesSmall.Appearance;
            // Check whether is there any objects avilable in the toolbar manager 
            if (img != null)
            {
                // The image is copied only when the source tool has a small appearance, so a tool
                // without one never clears the target's image.
                if (manager != null)
                {
                    if (manager.Tools.Exists(key))
                    {
                        // Set the images
                        manager.Tools[key].SharedProps.AppearancesSmall.Appearance = img;
                    }
                }
            }
        }

        /// <summary>
        /// Set the popup menu tool items checked state
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="key">specifies the key Name</param> 
        /// <param name="toolBase">specifies the tool base object</param>
        public static void SetPopupMenuToolItemsCheckedState(UltraToolbarsManager manager, string key, ToolBase toolBase)
        {
            // Stays null for a null manager, an unknown key or a tool that is not a popup menu,
            // and then nothing is changed.
            PopupMenuTool popupMenuTool = null;
            // Check whether is there any objects avilable in the toolbar manager
            if (manager != null)
            {
                if (manager.Tools.Exists(key))
                {
                    popupMenuTool = manager.Tools[key] as PopupMenuTool;
                }
            }
            if (popupMenuTool == null)
            {
                return;
            }
            // Loops through the tools 
            foreach (ToolBase toolbase in popupMenuTool.Tools)
            {
                // Checks whether the toolbase key should not be equal to sender key value
                if (toolbase.Key != toolBase.Key)
                {
                    // Uncheck the tool
                    SetToolCheckState(manager, toolbase, false);
                }
            }
            // The popup menu itself is unchecked after its items.
            SetToolCheckState(manager, popupMenuTool, false);
        }

        /// <summary>
        /// Change the ToolBar visible state based on the selected view menu tool state
        /// </summary>
        /// <param name="manager">specifies the UltraToolbarsManager</param>
        /// <param name="toolBase">specifies the tool base object</param>
        public static void SetViewToolbarMenuItemsCheckedState(UltraToolbarsManager manager, ToolBase toolBase)
        {
            bool sate = false;
            // toolBase must be a StateButtonTool; any other type throws InvalidCastException on
            // this cast.
            StateButtonTool popupMenuTool = (StateButtonTool)toolBase;
            // Check whether the popupmenutool instance is null or not
            if (popupMenuTool != null)
            {
                if (popupMenuTool.Checked)
                {
                    sate = true;
                }
            }
            // The menu item's key is used as the toolbar key, so the item and the toolbar it
            // controls must share a key.
            SetToolBarVisibleState(manager, popupMenuTool.Key, sate);
        }

        /// <summary>
        /// Show or Hide the particular ribbon group
        /// </summary>
        /// <param name="ribbonGrpKey">Specifies the ribbon Group key</param>
        /// <param name="RibbonKey">Specifies the ribbon key</param>
        /// <param name="ToolbarsManager1">Specifies the Toolbar manager</param>
        /// <param name="bShow">Specifies the boolean value</param>
        public static void ShowHideRibbonGroup(string ribbonGrpKey,string RibbonKey,UltraToolbarsManager ToolbarsManager1,bool bShow)
        {
            // Check whether the ribbonGrpKey and RibbonKEy are not null
            if (ribbonGrpKey != null && RibbonKey != null)
            {
                // If it does not contain the RibbonKey then return
                if (! ToolbarsManager1.Ribbon.Tabs.Exists(RibbonKey))
                {
                    // An unknown tab key leaves the ribbon unchanged. Group visibility is set only
                    // inside the loop over the group's tools, so a group with no tools keeps its
                    // current visibility.
                    return;
                }
                // Get the RibbonTab
                RibbonTab ribbonTab = ToolbarsManager1.Ribbon.Tabs[RibbonKey];
                // Check whether the ribbonTab is not null and RibbonKey is present then checks whether the ribbon key is exisiting
                if (ribbonTab != null && ribbonTab.Key == RibbonKey && ToolbarsManager1.Ribbon.Tabs.Contains(ribbonTab))
                {
                    // Loops through the Ribbon tab groups
                    foreach (RibbonGroup item in ribbonTab.Groups)
                    {
                        // Check whether the group key equals the input ribbon Group Key
                        if (item.Key == ribbonGrpKey)
                        {
                            // Loops through the tools
                            foreach (ToolBase tool in ToolbarsManager1.Ribbon.Tabs[RibbonKey].Groups[ribbonGrpKey].Tools)
                            {
                                // Check whether is a hide option
                                if (! bShow)
                                {
                                    // Set the tool visiblity state
                                    SetToolVisibleState(ToolbarsManager1, tool.Key, false);
                                    // Set the ribbon group visibility state
                                    ToolbarsManager1.Ribbon.Tabs[RibbonKey].Groups[ribbonGrpKey].Visible = false;
                                }
                                else
                                {
                                    // Set the tool visiblity state
                                    SetToolVisibleState(ToolbarsManager1, tool.Key, true);
                                    // Set the ribbon group visibility state
                                    ToolbarsManager1.Ribbon.Tabs[RibbonKey].Groups[ribbonGrpKey].Visible = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remove the toolbar and hide all the tools contained within the tool bar (only supports dynamic toolbars/tools)
        /// Note: does not support static tools and toolbars
        /// </summary>
        /// <param name="key">Specifies the key name</param>
        /// <param name="ToolbarsManager1">Specifies the ToolbarsManager</param>
        public static void RemoveToolbarandHideTools(string key, UltraToolbarsManager ToolbarsManager1)
        {
            // Check whether the input key and ToolbarsManager1 are not null and it contains the key
            if (key != null && ToolbarsManager1 != null && ToolbarsManager1.Toolbars.Exists(key))
            {
                // Get the Toolbar instance with the help of input key
                UltraToolbar toolbar = ToolbarsManager1.Toolbars[key];
                // Check whether the instance is not null
                if (toolbar != null)
                {
                    // Loops through the tools
                    foreach (ToolBase tool in toolbar.Tools)
                    {
                        // Set the false value to hide the tool
                        tool.SharedProps.Visible = false;
                        // Set the false value to remove it from customizer dialog
                        tool.SharedProps.ShowInCustomizer = false;
                    }
                    // Removes the instance from the collection
                    ToolbarsManager1.Toolbars.Remove(toolbar);
                    // Put the false value for ToolBase using the input key
                    if (ToolbarsManager1.Tools.Exists(key))
                    {
                        // A tool that shares the toolbar's key, such as a menu item that toggles
                        // it, is hidden as well.
                        ToolbarsManager1.Tools[key].SharedProps.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the all tools in the customise dialog.
        /// </summary>
        /// <param name="ToolbarsManager">specifies the tool bar manager.</param>
        public static void HideAllToolsInCustomizeDialog(UltraToolbarsManager ToolbarsManager)
        {
            //loops through the tools
            foreach (ToolBase tool in ToolbarsManager.Tools)
            {
                //hides all the tools in customize dialog.
                tool.SharedProps.ShowInCustomizer = false;
            }
        }
    }
}
