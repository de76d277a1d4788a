/*
 * Builds and tears down the ribbon of a document manager form from profile data held by
 * AppProfiles, and shuts the form down. Feature IDs read from the profile become Infragistics
 * tools that are created once and cached in m_toolbarsManager.Tools by feature name. Document and
 * application toolbars become ribbon groups on named tabs, and removing them disables the matching
 * tools rather than deleting them. A "Favorites" group is filled from the recently used tools log.
 * A keyword search behind the "How Do I" combo box rebuilds a feature-ID-to-keywords map on each
 * keystroke and matches typed words against it.
 */
namespace DRARINIX.DocumentManager
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinDock;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinListView;
	using Infragistics.Win.UltraWinTabbedMdi;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;

	using DRARINIX.DRARINIXControls;
	using DRARINIX.EnSuiteUIUtility;


	#region New Document Manager
	//------------------------------------------------------------------------------
	// CLASS:   New Document Manager 
	//------------------------------------------------------------------------------
	internal partial class DocumentManagerForm : System.Windows.Forms.Form
	{
		#region Cleanup upon exit
	
		/// <summary>
		/// Documents are closed first so they are gone before the settings objects and toolbar
		/// managers they may use are saved, exited and disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Do the cleanup BEFORE calling 
			CloseAllDocuments();

			// Walks backwards so each Remove only shifts entries already visited; settings are
			// saved and exited in reverse order of registration.
			for ( int i = m_SettingsUIInterfaces.Count - 1; i >= 0; i-- )
			{
				ISettings pSettings = (ISettings) m_SettingsUIInterfaces[ i ];
				{
					pSettings.SaveSettings();
					pSettings.Exit();

					m_SettingsUIInterfaces.Remove( pSettings );
					pSettings = null;
				}
			}
			
			m_SettingsUIInterfaces.Clear();
			m_SettingsUIInterfaces = null;
    
			if(disposing && components != null)
			{
				components.Dispose();
				components = null;
			}
			
			//Dispose off the controls
			this.exitEnSuiteToolStripMenuItem.Dispose ();
			this.toolStripSeparator1.Dispose ();
			this.maximizeToolStripMenuItem.Dispose ();
			this.minimizeToolStripMenuItem.Dispose ();
			this.restoreToolStripMenuItem.Dispose ();
			exitEnSuiteToolStripMenuItem = null;
			toolStripSeparator1 = null;
			maximizeToolStripMenuItem = null;
			minimizeToolStripMenuItem = null;
			restoreToolStripMenuItem = null;

			// The tray icon's menu is detached and the Opening handler unhooked before the menu is
			// cleared and disposed, so the icon holds no reference to a disposed menu.
			notifyIcon1.ContextMenuStrip = null;
			this.contextMenuStrip1.Opening -= new CancelEventHandler (this.contextMenuStrip1_Opening);
			this.contextMenuStrip1.Items.Clear ();
			this.contextMenuStrip1.Dispose ();
			contextMenuStrip1 = null;
			notifyIcon1.Dispose ();
			notifyIcon1 = null;

			if (m_toolbarsManager != null)
			{
				m_toolbarsManager.Dispose ();
				m_toolbarsManager = null;
			}
			
			if (ultraTabbedMdiManager1 != null)
			{
				ultraTabbedMdiManager1.Dispose ();
				ultraTabbedMdiManager1 = null;
			}

			// After the base form is disposed, a full collection is forced and the call blocks
			// until pending finalizers have run.
			base.Dispose( disposing );

			//Force GC
			GC.Collect ();

			//Wait for pending finalizers
			GC.WaitForPendingFinalizers ();
		}

		#endregion Cleanup upon exit

		#region Toolbar creation and mapping
		//--------------------------------------------------------------------------------
		// PROCEDURE:	GetToolFromToolCollection
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Get the tool instance from the toolbar collection
		/// </summary>
		/// <param name="toolBar"></param>
		/// <param name="featID"></param>
		/// <returns></returns>
		private ToolBase GetToolFromToolCollection( string toolBar, int featID )
		{
			// Tools are keyed by feature name, so a feature ID with no name cannot be looked up or
			// created and yields null.
			string featureName = AppProfiles.GetAppProfileObj().GetFeatureName( featID );
			if ( featureName == null )
				return null;

			// Each tool is created once and then reused, so a feature shown on several toolbars or
			// tabs shares a single tool instance.
			if ( m_toolbarsManager.Tools.Exists( featureName ) )
			{
				ToolBase oTool = m_toolbarsManager.Tools[ featureName ];
				return oTool;
			}
			else
			{
				// A null result (an unsupported button type) is not added, so the same lookup
				// tries to create it again next time.
				ToolBase oNewTool = CreateTool( toolBar, featID );
				if ( oNewTool != null )
					m_toolbarsManager.Tools.Add( oNewTool );
				return oNewTool;
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	CreateTool
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Crete a tool depending on the type
		/// </summary>
		/// <param name="toolBar"></param>
		/// <param name="featID"></param>
		/// <returns></returns>
		private ToolBase CreateTool( string toolBar, int featID )
		{
			// The profile's button type picks the tool class: "NORMAL" gives a ButtonTool, "STATE"
			// gives a StateButtonTool, and any other value makes this method return null.
			if ( AppProfiles.GetAppProfileObj().GetButtonType( featID ) == "NORMAL" )
			{
				ButtonTool oTool = new ButtonTool( AppProfiles.GetAppProfileObj().
					GetFeatureName( featID ) );

				//--
				// Update the Tools attributes
				//--
				if ( !string.IsNullOrEmpty( toolBar ) )
				{
					string toolDisplayName = AppProfiles.GetAppProfileObj().
						GetFeatureDisplayName( toolBar, featID );

					oTool.SharedProps.Caption = toolDisplayName;
				}

				string shortCutKey = AppProfiles.GetAppProfileObj().GetButtonShortCut( featID );
				if ( !string.IsNullOrEmpty( shortCutKey ) )
				{
					oTool.SharedProps.Shortcut = GetShortcutKey( shortCutKey );
				}
				
				//Set the Image
				string imageSmall = AppProfiles.GetAppProfileObj().GetIconOfSize( featID, AppProfiles.ICONSIZE.SIZE16 );
				SetImagetoTool( oTool, featID );
				// The feature ID is kept in Tag as a boxed int so the ID of a clicked tool can be
				// recovered.
				oTool.Tag = featID;
				return oTool;
			}
			else if ( AppProfiles.GetAppProfileObj().GetButtonType( featID ) == "STATE" )
			{
				StateButtonTool oStateTool = new StateButtonTool( AppProfiles.GetAppProfileObj().
					GetFeatureName( featID ) );

				//--
				// Update the Tools attributes
				//--
				if ( !string.IsNullOrEmpty( toolBar ) )
				{
					string toolDisplayName = AppProfiles.GetAppProfileObj().
					GetFeatureDisplayName( toolBar, featID );

					oStateTool.SharedProps.Caption = toolDisplayName;

				}
				string shortCutKey = AppProfiles.GetAppProfileObj().GetButtonShortCut( featID );
				if ( !string.IsNullOrEmpty( shortCutKey ) )
				{
					oStateTool.SharedProps.Shortcut = GetShortcutKey( shortCutKey );
				}
				
				//Set the Image
				SetImagetoTool( oStateTool, featID );
				oStateTool.Tag = featID;
				return oStateTool;
			}

			return null;
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	SetImagetoTool
		//--------------------------------------------------------------------------------
		/// <summary>
		/// pSet the Image to a Toolbar
		/// </summary>
		/// <param name="Tool"></param>
		/// <param name="featID"></param>
		private void SetImagetoTool( ToolBase Tool, int featID )
		{
			// Small images use the 16 pixel icon name and large images the 24 pixel one; where the
			// image comes from is chosen by the profile's load location.
			string imageSmall = AppProfiles.GetAppProfileObj().GetIconOfSize( featID, AppProfiles.ICONSIZE.SIZE16 );
			string imageLarge = AppProfiles.GetAppProfileObj().GetIconOfSize( featID, AppProfiles.ICONSIZE.SIZE24 );
			AppProfiles.LOADICON lICONLocation = AppProfiles.GetAppProfileObj().GetIconLoadLocation( featID );

			switch ( lICONLocation )
			{
				//
				//--
				// Load from STANDARD DOCUMENT MANAGER IMAGE LIST
				//--
				case AppProfiles.LOADICON.APPLICATION:
				{
					// From the document manager's own image list only the small image is set, and
					// only when the name is present in that list.
					ImageList docMgrImageList = ( m_pMainApp as ApplicationBase ).GetAppDocsImageList();
					if ( imageSmall != null && docMgrImageList.Images[imageSmall] != null )
					{
						Tool.SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images[imageSmall];
					}
					break;
				}
				//
				//--
				// Load from Application's IMAGE LIST
				//--
				case AppProfiles.LOADICON.APPLICATION_RESOURCE:
				{
					// Each size is loaded independently, so a feature may end up with only a small
					// or only a large image.
					if ( imageSmall != null )
						Tool.SharedProps.AppearancesSmall.Appearance.Image = ( m_pMainApp as ApplicationBase ).GetAppImageFromResource( imageSmall );
					if ( imageLarge != null )
						Tool.SharedProps.AppearancesLarge.Appearance.Image = ( m_pMainApp as ApplicationBase ).GetAppImageFromResource( imageLarge );
					break;
				}
				//
				//--
				// Load from a external resource
				//--
				case AppProfiles.LOADICON.DISC:
				{
					// For images on disk the action URL is used as a path relative to the
					// application's startup folder; a missing file leaves the tool without an
					// image.
					string imageFilePath = AppProfiles.GetAppProfileObj().GetActionUrl( featID );
					imageFilePath = System.Windows.Forms.Application.StartupPath + @"\" + imageFilePath;
					
					if ( System.IO.File.Exists( imageFilePath ) )
						Tool.SharedProps.AppearancesSmall.Appearance.Image = System.Drawing.Image.FromFile( imageFilePath );

					break;
				}
				case AppProfiles.LOADICON.INFRASTRUCTURE:
				{
					if ( imageSmall != null && docMgrImageList.Images[imageSmall] != null )
					{
						Tool.SharedProps.AppearancesSmall.Appearance.Image = docMgrImageList.Images[imageSmall];
					}
					break;
				}
				//
				//--
				// DYNAMIC LOADING REQUIRED
				//--
				case AppProfiles.LOADICON.UNDEFINED:
				{
					break;
				}
				default:
					break;
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	GetShortcutKey
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Get a short cut key combo
		/// </summary>
		/// <param name="shortCutKey"></param>
		/// <returns></returns>
		private System.Windows.Forms.Shortcut GetShortcutKey( string shortCutKey )
		{
			try 
			{
				// The profile string must name a Shortcut member, for example "CtrlS" gives
				// Shortcut.CtrlS; Enum.Parse also accepts the numeric value as text.
				return (System.Windows.Forms.Shortcut)Enum.Parse( typeof( System.Windows.Forms.Shortcut ), shortCutKey );
			}
			catch
			{
				// Any parse failure, including null or an unknown name, becomes Shortcut.None, so
				// a bad profile entry gives a tool without a shortcut instead of an exception.
				return Shortcut.None;
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	GetTools
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Get a list of ToolBase(s) that has been created
		/// </summary>
		/// <param name="ribbonGroupName"></param>
		/// <param name="featureIDList"></param>
		/// <returns></returns>
		private ArrayList GetTools( string ribbonGroupName, ArrayList featureIDList )
		{
			ArrayList toolList = new ArrayList();
			int featureID;
			// IDs arrive as strings and are parsed with Convert.ToInt32; features that yield no
			// tool are dropped, so the list can be shorter than the input.
			foreach ( string featureIDString in featureIDList)
			{
				featureID = Convert.ToInt32( featureIDString );
				ToolBase toolBase = GetToolFromToolCollection( ribbonGroupName, featureID );
				if ( toolBase != null )
					toolList.Add( toolBase );
			}

			return toolList;
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	AddToolBarsToManager
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Add Document specific tool bars to the Toolbar manager associated with this instance of the 
		///	Document Manager. Each Document Manager will a unique ID to locate the associated profile file.
		/// </summary>
		/// <param name="docType"> 
		///		Document Type on which the features will get added
		/// </param>
		private void AddToolBarsToManager( short docType )
		{
			// The active document type is set first so the following profile queries refer to this
			// document type.
			AppProfiles.GetAppProfileObj().ActiveDocType = docType;
			List< KeyValuePair< string, string > > lKeyValuePairList = AppProfiles.GetAppProfileObj().GetDocumentToolbars();

			if ( lKeyValuePairList.Count == 0 )
				return;

			foreach ( KeyValuePair< string, string > pair in lKeyValuePairList )
			{
				// A tab missing from the ribbon is inserted directly after "Home"; each new one
				// goes to Home.Index + 1, so with Home at 0, tab A lands at 1 and a later tab B
				// also at 1, pushing A to 2.
				if ( !m_toolbarsManager.Ribbon.Tabs.Exists( pair.Value ) )
				{
					RibbonTab oRibbonTabAdd = new RibbonTab( pair.Value );
					m_toolbarsManager.Ribbon.Tabs.Insert( m_toolbarsManager.Ribbon.Tabs[ "Home" ].Index + 1, oRibbonTabAdd );
				}

				// A new group is added on each call, even when the tab already existed.
				RibbonGroup  oRibbonGroup = new RibbonGroup( pair.Key );
				oRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
				oRibbonGroup.LayoutDirection = RibbonGroupToolLayoutDirection.Horizontal;
				oRibbonGroup.Caption = pair.Key;
				m_toolbarsManager.Ribbon.Tabs[pair.Value].Groups.Add( oRibbonGroup );

				ArrayList featureIDList = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs( pair.Key );
				// Each tool is made visible, unchecked and enabled before being placed, which
				// undoes the disabling done by the remove methods.
				foreach ( ToolBase tool in GetTools( pair.Key, featureIDList ) )
				{
					ToolbarUtility.SetToolVisibleState( m_toolbarsManager, tool.Key, true );
					ToolbarUtility.SetToolCheckState( m_toolbarsManager, tool, false );
					ToolbarUtility.SetToolEnableState( m_toolbarsManager, tool.Key, true );

					oRibbonGroup.Tools.AddTool( tool.Key );
				}
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	RemoveToolBarsFromManager
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Remove the Document specific toolbar from the Toolbar manager associated with this
		///	instance of the Document Manager. Each Document Manager will a unique ID to 
		///	locate the associated profile file.
		/// </summary>
		private void RemoveToolBarsFromManager () 
		{
			// ActiveDocType is not set here, so the toolbars listed are those of whatever document
			// type the profile object currently holds.
			List< KeyValuePair< string, string > > lKeyValuePairList = AppProfiles.GetAppProfileObj().GetDocumentToolbars();

			if ( lKeyValuePairList.Count == 0 )
				return;

			foreach ( KeyValuePair< string, string > pair in lKeyValuePairList )
			{
				ArrayList featureIDList = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs( pair.Key );

				foreach ( string featureIDString in featureIDList )
				{
					string featName = AppProfiles.GetAppProfileObj().GetFeatureName(
						Convert.ToInt32( featureIDString ) );

					// Copies of these tools in the Quick Access Toolbar are disabled rather than
					// removed, since they stay visible after the tab goes away.
					if ( m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists( featName) )
					{
						m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools[ featName ].SharedProps.Enabled = false;
					}
				}

				// The whole tab named by the pair's value is removed, together with any other
				// groups placed on it.
				if ( m_toolbarsManager.Ribbon.Tabs.Exists( pair.Value ) )
				{
					m_toolbarsManager.Ribbon.Tabs.Remove( pair.Value );
				}
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	RemoveDocBasedToolsFromHomeTab
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Remove the Document specific tools present in Home Tab from the Toolbar manager associated 
		///	with this instance of the Document Manager. Each Document Manager will a unique ID to 
		///	locate the associated profile file.
		/// </summary>
		private void RemoveDocBasedToolsFromHomeTab()
		{
			// Same as RemoveToolBarsFromManager, but only the groups keyed by the toolbar name are
			// taken off the "Home" tab; the tabs themselves remain.
			List<KeyValuePair<string, string>> docToolbarList = AppProfiles.GetAppProfileObj().GetDocumentToolbars();

			if ( docToolbarList.Count == 0 )
				return;

			foreach ( KeyValuePair<string, string> pair in docToolbarList )
			{
				ArrayList featureIDList = AppProfiles.GetAppProfileObj().GetToolbarFeatureIDs( pair.Key );

				foreach ( string featureIDString in featureIDList )
				{
					string featName = AppProfiles.GetAppProfileObj().GetFeatureName(
						Convert.ToInt32( featureIDString ) );

					if ( m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists( featName ) )
					{
						m_toolbarsManager.Ribbon.QuickAccessToolbar.Tools[ featName ].SharedProps.Enabled = false;
					}
				}
				
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups.Remove( pair.Key );
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	AddApplicationRibbonGrouptoToolbarManager
		//--------------------------------------------------------------------------------
		/// <summary>
		/// Add the Application specific RibbonGroup to the Toolbar manager associated with this 
		///	instance of the Document Manager.
		/// </summary>
		private void AddApplicationRibbonGrouptoToolbarManager()
		{
			// The profile is switched to the main application's current profile so the application
			// toolbars listed belong to it.
			AppProfiles.GetAppProfileObj().ActiveProfile = ( m_pMainApp as ApplicationBase ).CurrentProfile;
			List<KeyValuePair<string, string>> appToolbarlist = AppProfiles.GetAppProfileObj().GetApplicationToolbars();

			for ( int i = 0; i <appToolbarlist.Count; i++ )
			{
				string ToolbarKey = appToolbarlist[i].Key;
				RibbonGroup oRibbonGroup = new RibbonGroup( ToolbarKey );

				//Set the default properties of the Tool
				oRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
				oRibbonGroup.LayoutDirection = RibbonGroupToolLayoutDirection.Horizontal;
				oRibbonGroup.Caption = ToolbarKey;

				// The AppToolbarRibbonTab contains a ribbon group name as key, and Ribbon Tab Name as value
				//	in address the instance mismatch. 
				if ( m_toolbarsManager.Ribbon.Tabs.Exists( appToolbarlist[i].Value ) )
				{
					m_toolbarsManager.Ribbon.Tabs[ appToolbarlist[i].Value ].Groups.Add( oRibbonGroup );
				}
				else
				{
					RibbonTab oRibbonTabAdd = new RibbonTab( appToolbarlist[i].Value );
					m_toolbarsManager.Ribbon.Tabs.Add( oRibbonTabAdd );
					m_toolbarsManager.Ribbon.Tabs[ appToolbarlist[i].Value ].Groups.Add( oRibbonGroup );
				}
				
				ArrayList featureIDList = AppProfiles.GetAppProfileObj().GetApplicationTools( ToolbarKey );
				foreach ( string featureIDString in featureIDList )
				{
					// GetToolFromToolCollection can return null for an unknown feature, and such a
					// feature is skipped.
					ToolBase addTool = GetToolFromToolCollection( ToolbarKey, Convert.ToInt32( featureIDString ) );
					if ( addTool == null )
						continue;
					string addToolKey = addTool.Key;
					ToolbarUtility.SetToolVisibleState( m_toolbarsManager, addToolKey, true );
					ToolbarUtility.SetToolCheckState( m_toolbarsManager, addToolKey, false );
					ToolbarUtility.SetToolEnableState( m_toolbarsManager, addToolKey, true );
					oRibbonGroup.Tools.AddTool( addToolKey ); 
				}
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	RemoveApplicationToolbars
		//--------------------------------------------------------------------------------
		internal void RemoveApplicationToolbars(string profileName)
		{
			ArrayList appProfilesList = AppProfiles.GetAppProfileObj().GetApplicationProfiles();

			// Profile names not listed by the profile object are ignored.
			if( appProfilesList.Contains( profileName ) )
			{
				List<KeyValuePair<string, string>> appToolbarRibbonTab = AppProfiles.GetAppProfileObj().GetApplicationToolbars();
				foreach(KeyValuePair<string ,string> pair in appToolbarRibbonTab)
				{
					if ( m_toolbarsManager.Ribbon.Tabs[ pair.Value ] != null )
					{
						// Only groups whose key matches the toolbar name have their tools
						// disabled; tools are looked up by feature name and skipped when unnamed
						// or not created.
						foreach ( RibbonGroup group in m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups )
						{
							if ( group != null && group.Key == pair.Key )
							{
								ArrayList appToolIDList = AppProfiles.GetAppProfileObj().GetApplicationTools(pair.Key);
								
								foreach ( string toolIDString in appToolIDList )
								{
									string toolName = AppProfiles.GetAppProfileObj().
										GetFeatureName( Convert.ToInt32( toolIDString ) );

									if ( toolName != null && m_toolbarsManager.Tools.Exists( toolName ) )
									{
										ToolbarUtility.SetToolEnableState( m_toolbarsManager, toolName, false );
									}
								}
							}

						}
						// Every group on the tab is cleared afterwards, not only the matched ones,
						// leaving the tab itself empty but in place.
						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups.Clear();
					}
				}
			}
		}
		#endregion Toolbar creation and mapping

		//--------------------------------------------------------------------------------
		// PROCEDURE:	AddRecentlyusedToolstoToolbarManager
		//--------------------------------------------------------------------------------
		public void AddRecentlyusedToolstoToolbarManager( short docType )
		{
			// Each pair maps a feature ID string (key) to the ribbon tab name (value) where its
			// Favorites group lives.
			List<KeyValuePair<string, string>> toolsList = GeneralSettings.RecentFeaturesList.RecentlyUsedToolsLog( docType );
			
			if ( toolsList == null || toolsList.Count == 0 )
				return;
			
			int iFAVORITES = 0;

			foreach ( KeyValuePair<string, string> pair in toolsList )
			{
				// The Favorites group is prepared until the first tool is added; if the first
				// feature is not a created tool, the next pair prepares the group again, on its
				// own tab.
				if ( iFAVORITES == 0 )
				{
					// An existing group is emptied and reshown, so repeated calls do not pile up
					// old entries.
					if ( m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups.Exists( "Favorites" ) )
					{
						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups[ "Favorites" ].Tools.Clear();
						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups[ "Favorites" ].Visible = true;
					}
					else
					{
						RibbonGroup oRibbonGroup = new RibbonGroup( "Favorites" );
						oRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
						oRibbonGroup.LayoutDirection = RibbonGroupToolLayoutDirection.Horizontal;

						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups.Add( oRibbonGroup );
					}
				}		

				string featureName = AppProfiles.GetAppProfileObj().GetFeatureName( Convert.ToInt32( pair.Key ) );

				// Failures while adding a tool are ignored so one bad entry does not stop the
				// remaining favorites from being added.
				try
				{
					// Only tools that have already been created are added; recently used features
					// that were never built into a tool are skipped.
					if ( m_toolbarsManager.Tools.Exists( featureName ) )
					{
						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups[ "Favorites" ].Tools.AddTool( featureName );
						iFAVORITES++;
					}
				}
				catch
				{
				}
			}

			// "Other Tools" is shown in the Home Favorites group only when the current document
			// type has its own toolbars; otherwise that group is hidden.
			if ( AppProfiles.GetAppProfileObj().GetDocumentToolbars().Count > 0 )
			{
				ToolbarUtility.SetToolEnableState(m_toolbarsManager,"Other Tools",true);
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites" ].Tools.AddTool( "Other Tools" );				
			}
			else
			{
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites" ].Visible = false;
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	RestoreRecentToolsToolBar
		//--------------------------------------------------------------------------------
		public void RestoreRecentToolsToolBar()
		{
			// This only runs when a "Tools" tab exists; the log is read for the document type of
			// the active MDI tab's form.
			if ( m_toolbarsManager.Ribbon.Tabs.Exists( "Tools" ) )
			{
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites"].Tools.Clear();
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites" ].Visible = true;

				List<KeyValuePair<string, string>> toolsList = GeneralSettings.RecentFeaturesList.RecentlyUsedToolsLog( 
								( ultraTabbedMdiManager1.ActiveTab.Form as IDocument ).GetDocumentType() );

				if ( toolsList == null || toolsList.Count == 0 )
				{
					// With no recent tools the group still gets "Other Tools", so it never stays
					// empty.
					m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites" ].Tools.AddTool( "Other Tools" );				
					return;
				}

				foreach ( KeyValuePair<string, string> pair in toolsList )
				{
					string featureName = AppProfiles.GetAppProfileObj().GetFeatureName( Convert.ToInt32( pair.Key ) );
                    
					if ( m_toolbarsManager.Tools.Exists( featureName ) )
					{
						m_toolbarsManager.Ribbon.Tabs[ pair.Value ].Groups[ "Favorites" ].Tools.AddTool( featureName );
					}
				}

				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites" ].Tools.AddTool( "Other Tools" );				
			}
		}

		//--------------------------------------------------------------------------------
		// PROCEDURE:	RemoveRecentToolsToolBar
		//--------------------------------------------------------------------------------
		public void RemoveRecentToolsToolBar()
		{
			if ( m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups.Exists( "Favorites" ) )
			{
				// The group is hidden rather than removed, so RestoreRecentToolsToolBar can clear
				// and reuse it.
				ToolbarUtility.SetToolEnableState(m_toolbarsManager,"Other Tools",false);
				m_toolbarsManager.Ribbon.Tabs[ "Home" ].Groups[ "Favorites"].Visible = false;
			}
		}

		//Search Function
		#region Search keyword implementation and parsing for "How Do I" Combobox.
		/// <summary>
		/// Check for valid entries and Enable the close button on the editor and Fill combo with entries.
		/// </summary>
		/// <param name="sender">HowDoIComboBox TextChanged</param>
		/// <param name="e">Empty</param>
		private void HowDoIComboBox_TextChanged(object sender, System.EventArgs e)
		{
			HowDoIComboBox.Focus();
			// Runs only while the user is typing; a text change caused by picking an item from the
			// list has a selected item and is ignored.
			if(HowDoIComboBox.SelectedItem == null)
			{
				if(!string.IsNullOrEmpty(HowDoIComboBox.Text))
				{
					// The caret is saved because the item list is rebuilt and the list dropped
					// down; it is put back afterwards so typing continues at the same spot.
					int ixTextInsert  = HowDoIComboBox.SelectionStart;
					HowDoIComboBox.ButtonsRight["Close"].Visible = true;
					// The keyword map is rebuilt on every keystroke, so it follows current tool
					// visibility and the active profile.
					KeyWordList = new Dictionary<string,string>();
					ReadKeyWordsFromxml();
					SearchandAddFeaturesList(HowDoIComboBox.Text);
					if(HowDoIComboBox.Items.Count > 0)
					{
						HowDoIComboBox.AlwaysInEditMode = true;
						HowDoIComboBox.DropDown();
					}
					HowDoIComboBox.SelectionLength = 0;
					HowDoIComboBox.SelectionStart = ixTextInsert;
				}			
				else
				{
					// Empty text leaves edit mode and hides the Close button.
					HowDoIComboBox.AlwaysInEditMode = false;
					HowDoIComboBox.ButtonsRight["Close"].Visible = false;
				}
			}
		}
		
		/// <summary>
		/// Read the key words of the displayed features off the .EFP profile files.
		/// </summary>
		private void ReadKeyWordsFromxml()
		{
			KeyWordList.Clear();
			AppProfiles annSuitePane = AppProfiles.GetAppProfileObj();
			List<KeyValuePair<string, string>> docToolbarlist = annSuitePane.GetDocumentToolbars();
			List<KeyValuePair<string, string>> appToolbarlist = annSuitePane.GetApplicationToolbars();
			ArrayList featureIdList = new ArrayList();
			// Feature IDs come from both document and application toolbars, so a feature listed in
			// either can be found by search.
			foreach(KeyValuePair<string, string> pair in docToolbarlist)
			{
				ArrayList featureIDs = annSuitePane.GetToolbarFeatureIDs(pair.Key);
				featureIdList.AddRange(featureIDs);
			}
			foreach(KeyValuePair<string, string> pair in appToolbarlist)
			{
				ArrayList appfeatureIDs = annSuitePane.GetApplicationTools(pair.Key);
				featureIdList.AddRange(appfeatureIDs);
			}
			foreach(string featureid in featureIdList)
			{	
				string featureName = annSuitePane.GetFeatureName(Convert.ToInt16(featureid));
				// Only tools currently visible on the ribbon are searchable; hidden features are
				// left out of the map.
				if(featureName != null && m_toolbarsManager.Tools[featureName].SharedProps.Visible == true)
				{	
					string keywords = annSuitePane.GetFeatureKeywords(Convert.ToInt16(featureid));
					// A feature on several toolbars is added once, keyed by its ID string, with
					// the keywords of the first occurrence.
					if(KeyWordList.ContainsKey(featureid)== false)
					{	
						KeyWordList.Add(featureid, keywords);
					}	
				}
			}		
		}
		
		/// <summary>
		/// Search the Keyword Dictionary with the words entered to check for matches.
		/// </summary>
		/// <param name="EnteredText">Text entered in the comboBox</param>
		private void SearchandAddFeaturesList(string EnteredText)
		{
			// The list is cleared up front, so text shorter than three characters ends with an
			// empty list: the length check returns on the first entry.
			HowDoIComboBox.Items.Clear();
			foreach( KeyValuePair<string, string> keywords in KeyWordList)
			{
				if(EnteredText.Length < 3)
				{
					return ;
				}
				string match = "-1";
				// Multi-word input is split on single spaces; empty pieces from repeated spaces
				// and words under three characters are skipped, and every remaining word is
				// tested, so "save file" checks both "save" and "file".
				if(EnteredText.Contains(" "))
				{
					Regex rx = new Regex(@" ");
					string[] enteredList = rx.Split(EnteredText);
					foreach(string enteredKey in enteredList)
					{
						if(enteredKey.Length >= 3 && keywords.Value != null)
						{
							// AddtoComboBox receives either the feature ID or "-1" when nothing
							// matched; a feature matching two words is passed to it twice.
							match = StringComparisonMethod(enteredKey, keywords.Value, keywords.Key);
							AddtoComboBox(match);
						}										
					}
				}
				else
				{
					if(keywords.Value != null)
					{
						match = StringComparisonMethod(EnteredText, keywords.Value.ToLower() , keywords.Key);
						AddtoComboBox(match);
					}	
				}
			}
		}
		
		/// <summary>
		/// Render the matches with regular expressions
		/// </summary>
		/// <param name="EnteredText">Text entered in the combobox</param>
		/// <param name="Keywords">Existing keywords</param>
		/// <param name="ID">Feature ID</param>
		/// <returns></returns>
		private string StringComparisonMethod(string EnteredText, string Keywords, string ID)
		{
			if(String.IsNullOrEmpty(EnteredText))
				return "-1";
			// The text is escaped so characters like "+" or "." match literally, and the leading
			// \b anchors it at a word start: "prin" matches "print preview" but "rint" does not.
			string escape = Regex.Escape(EnteredText);
			string pattern = @"\b" + escape;
			// Matching ignores case, so the keyword text need not be lower-cased for a hit.
			MatchCollection theMatches = Regex.Matches(Keywords, pattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
			// Regex.Matches yields only successful matches, so any match returns the ID and no
			// match returns "-1".
			foreach (Match theMatch in theMatches)
			{
				if (theMatch.Success)
				{
					return ID;
				}
			}
			return "-1";
		}	
		#endregion Search keyword implementation and parsing for "How Do I" Combobox.
	}
	//------------------------------------------------------------------------------
	// END CLASS:   New Document Manager 
	//------------------------------------------------------------------------------
	#endregion New Document Manager
}
