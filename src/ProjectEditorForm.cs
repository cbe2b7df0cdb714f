/*
 * Runs an editor window for one Project. A tree on the left lists the sections that the device's
 * feature set turns on, and selecting a node brings one of a stack of pre-built panels to the
 * front of the editor area. On Load, the panels and tree nodes are created from the same kind of
 * feature checks, each list node is filled from the project data, and a serialized snapshot is
 * taken; only then are the selection and project-data handlers bound. A context menu on the tree
 * enables New, Clone, Paste, Delete, Rename and Sort according to the selected node, and its
 * handlers change the project data and the matching tree nodes together. Nodes are matched to data
 * items by their Text, so node labels and item names have to stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Pelratix.App.BaseClass.Datas;

public sealed class ProjectEditorForm : Form
{
	/// <summary>
	/// Project being edited. It is passed by ref to the panel constructors in InitPanels and read
	/// through GetData() by nearly every handler here.
	/// </summary>
	private Project mProject;

	/// <summary>
	/// Backing value for GetFilePath/SetFilePath; a null path makes SetFilePath show a localized
	/// default title instead of a file name.
	/// </summary>
	private string mPath;

	/// <summary>
	/// Control currently in front of the editor area. TreeView_AfterSelect compares the newly
	/// resolved control against this one to decide whether to show the new one and hide the old
	/// one.
	/// </summary>
	private Control mActiveCtrl;

	/// <summary>
	/// Fallback control for section nodes that have no dedicated panel; SelectPanelByName and
	/// SelectPanelByParent set its caption before bringing it forward.
	/// </summary>
	private BannerControl mBanner;

	private OverviewPanel mOverview;

	private SettingsPanel mSettingsPanel;

	private SchedulePanel mSchedulePanel;

	private TextListPanel mTextListPanel;

	private OptionsPanel mOptionsPanel;

	private GroupPanel mGroupPanel;

	private CallPanel mCallPanel;

	private SignalPanel mSignalPanel;

	private RoutePanel mRoutePanel;

	private ValuePanel mValuePanel;

	private EventPanel mEventPanel;

	private HostPanel mHostPanel;

	/// <summary>
	/// The four SignalConfigControl fields each hold one signal type; SelectPanelByParent picks
	/// among them by the selected signal's type, and all four report edits to SignalConfig_Changed.
	/// </summary>
	private SignalConfigControl u_Digital;

	private SignalConfigControl u_Analog;

	private SignalConfigControl u_DigitalAndAnalog;

	private SignalConfigControl u_AnalogAndDigital;

	private DispatchPanel mDispatchPanel;

	private ListPanel mListPanel;

	private RepeaterPanel mRepeaterPanel;

	/// <summary>
	/// Root of the tree. Its Name and the Names of the section nodes below it are the keys looked
	/// up in the LookupTables dictionaries, so these fields identify sections both by reference and
	/// by Name.
	/// </summary>
	private TreeNode mnHead;

	private TreeNode mnSettings;

	private TreeNode mnSchedule;

	private TreeNode mnTextList;

	private TreeNode mnOptions;

	private TreeNode mnGroups;

	private TreeNode mnMdc;

	private TreeNode mnProgramConfigs;

	private TreeNode mnChannels;

	private TreeNode mnAnalogChannels;

	private TreeNode mnDigitalChannels;

	private TreeNode mnChannelOptions;

	/// <summary>
	/// Its children are call-group nodes and its grandchildren are signal nodes. Both levels are
	/// resolved back to data through the node Text, which is why several handlers walk these nodes
	/// and compare names.
	/// </summary>
	private TreeNode mnCallGroups;

	private TreeNode mnItemRecords;

	private TreeNode mnRepeaters;

	private System.ComponentModel.IContainer components;

	private SplitContainer scMain;

	private TreeView tvMainMenu;

	private SplitContainer scEditor;

	private RichTextBox rbOutput;

	private ContextMenuStrip cmTreeView;

	private ToolStripMenuItem tmNew;

	private ToolStripMenuItem tmDelete;

	private ToolStripMenuItem tmAddGp;

	private ToolStripMenuItem tmAddPrivate;

	private ToolStripMenuItem tmAddAll;

	private ToolStripMenuItem tmAddDispatch;

	private ToolStripMenuItem tmAddPC;

	private ToolStripSeparator tmAddSeparator;

	private ToolStripMenuItem tmClone;

	private ToolStripMenuItem tmPaste;

	private ToolStripMenuItem tmRename;

	private ToolStripMenuItem tmSort;

	private ToolStripMenuItem tmSortByName;

	private ToolStripMenuItem tmSortByNumber;

	private ToolStripSeparator tmDcSeparator;

	private ToolStripMenuItem tmSortByCallType;

	private ToolStripMenuItem tmAddRepeater;

	private ImageList tvIcon;

	private ToolStripMenuItem tmAnalog;

	private ToolStripMenuItem tmDigital;

	/// <summary>
	/// Hex form of the serialized project at the last snapshot. IsChanged compares against it, and
	/// an empty value turns the unsaved-changes prompt off.
	/// </summary>
	private string mSavedState;

	internal ProjectEditorForm(Project project)
	{
		// A null project skips InitializeComponent and calls Close, so no controls, panels or
		// handlers are created for it.
		if (project != null)
		{
			mProject = project;
			InitializeComponent();
			return;
		}
		Close();
	}

	internal Project GetProject()
	{
		return mProject;
	}

	public string GetFilePath()
	{
		return mPath;
	}

	/// <summary>
	/// Stores the path and updates the window title. For example, "docs/demo.prj" gives the title
	/// "demo"; null gives a localized text instead.
	/// </summary>
	public void SetFilePath(string path)
	{
		mPath = path;
		if (mPath != null)
		{
			this.Text = Path.GetFileNameWithoutExtension(mPath);
		} 
		else
		{
			this.Text = LocalizedStrings.FindTextByCode(257);
		} 
	}

	/// <summary>
	/// Reapplies the saved font only when it differs from the form's current font; the helper
	/// reloads the default font and walks the control tree. The empty catch lets a font failure
	/// leave the current font in place.
	/// </summary>
	internal void ApplySavedFont()
	{
		try
		{
			Font currentFont = this.Font;
			Font newFont = Pelratix.App.Properties.Settings.Default.CurFont;
			if (currentFont != newFont)
			{
				ControlHelper.LoadDefaultFont();
				ControlHelper.ChangeFont(this.Controls);
			}
		}
		catch 
		{
		}
	}

	/// <summary>
	/// The order here matters. Panels must exist before LoadTvMainMenu shows the overview, the node
	/// hierarchy must be built before it is attached, and the snapshot is taken before BindMessages
	/// so the loaded state counts as unchanged. AfterSelect is bound last so the initial selection
	/// of the root does not run the panel switch.
	/// </summary>
	private void Editor_Load(object sender, EventArgs e)
	{
		scEditor.SuspendLayout();
		scMain.SuspendLayout();
		this.SuspendLayout();
		// The lower pane holding the read-only output box starts collapsed, so the panels get the
		// whole editor area.
		scEditor.Panel2Collapsed = true;
		InitPopUpMenu();
		InitTvMainMenu();
		InitPanels();
		LoadTvMainMenu();
		TakeSnapshot();
		BindMessages();
		scEditor.ResumeLayout(false);
		scEditor.PerformLayout();
		scMain.ResumeLayout(false);
		scMain.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Prompts only when the current serialization differs from the snapshot. Cancel keeps the form
	/// open. No clears the snapshot so IsChanged reports false from then on. Yes commits the data,
	/// saves through the parent form, and clears the snapshot the same way.
	/// </summary>
	private void Editor_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (IsChanged())
		{
			// Brings this editor forward so the prompt appears over the document it refers to.
			this.Activate();
			System.Windows.Forms.DialogResult dr = MessageHelper.Show(this, string.Concat(LocalizedStrings.FindTextByCode(5678), this.Text, StringDecoder.GetString(1914248048)), this.Text, MessageBoxButtons.YesNoCancel);
			switch (dr)
			{
			case System.Windows.Forms.DialogResult.Cancel:
				e.Cancel = true;
				break;

			case System.Windows.Forms.DialogResult.No:
				SetSavedState(string.Empty);
				break;

			case System.Windows.Forms.DialogResult.Yes:
				mProject.GetData().CommitChanges();
				ProjectImporter.SaveActiveDocument(this.ParentForm);
				SetSavedState(string.Empty);
				break;

			default:
				break;
			}
		}
	}

	private void Editor_FormClosed(object sender, FormClosedEventArgs e)
	{
		// Detaches the handlers added in BindMessages, so the project data stops calling into a
		// closed form.
		UnbindMessages();
	}

	/// <summary>
	/// Builds the localized menu texts and the tree node hierarchy on the UI thread. A call from
	/// another thread is re-invoked on the form's thread. Before the handle exists it returns
	/// without building anything, so it depends on being reached from Load or later.
	/// </summary>
	private void InitTvMainMenu()
	{
		if (this.InvokeRequired)
		{
			MethodInvoker mi = new MethodInvoker(InitTvMainMenu);
			this.Invoke(mi);
			return;
		}

		if (this.IsHandleCreated == false)
		{
			return;
		}

		scMain.Panel1.SuspendLayout();
		scMain.Panel2.SuspendLayout();
		scMain.SuspendLayout();
		cmTreeView.SuspendLayout();
		scEditor.Panel2.SuspendLayout();
		scEditor.SuspendLayout();
		this.SuspendLayout();

		InitMenuItem();
		UpdateTvMainMenu();

		scMain.Panel1.ResumeLayout(false);
		scMain.Panel2.ResumeLayout(false);
		scMain.ResumeLayout(false);
		cmTreeView.ResumeLayout(false);
		scEditor.Panel2.ResumeLayout(false);
		scEditor.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void InitPopUpMenu()
	{
	}

	/// <summary>
	/// Replaces the designer texts of the context-menu items with localized strings looked up by
	/// code.
	/// </summary>
	private void InitMenuItem()
	{
		tmNew.Text				= LocalizedStrings.FindTextByCode(1295);
		tmAddGp.Text			= LocalizedStrings.FindTextByCode(1296);
		tmAddPrivate.Text		= LocalizedStrings.FindTextByCode(1297);
		tmAddAll.Text 			= LocalizedStrings.FindTextByCode(1298);
		tmAddDispatch.Text		= LocalizedStrings.FindTextByCode(1299);
		tmAddRepeater.Text		= LocalizedStrings.FindTextByCode(1312);
		tmAddPC.Text 			= LocalizedStrings.FindTextByCode(1300);
		tmAnalog.Text 			= LocalizedStrings.FindTextByCode(1321);
		tmDigital.Text 			= LocalizedStrings.FindTextByCode(1320);
		tmPaste.Text 			= LocalizedStrings.FindTextByCode(1301);
		tmClone.Text 			= LocalizedStrings.FindTextByCode(1303);
		tmDelete.Text 			= LocalizedStrings.FindTextByCode(1304);
		tmRename.Text 			= LocalizedStrings.FindTextByCode(1305);
		tmSort.Text 			= LocalizedStrings.FindTextByCode(1306);
		tmSortByName.Text 		= LocalizedStrings.FindTextByCode(1307);
		tmSortByNumber.Text 	= LocalizedStrings.FindTextByCode(1308);
		tmSortByCallType.Text 	= LocalizedStrings.FindTextByCode(1309);
	}

	/// <summary>
	/// Creates one panel per enabled feature, docks each to fill the upper editor pane, and hides
	/// it. The panels stack on top of each other, and TreeView_AfterSelect switches between them
	/// with Show and BringToFront. Fields for disabled features stay null.
	/// </summary>
	private void InitPanels()
	{
		if (mProject != null)
		{
			mBanner = new BannerControl();
			scEditor.Panel1.Controls.Add(mBanner);
			mBanner.Dock = System.Windows.Forms.DockStyle.Fill;
			mBanner.Hide();

			if (mProject.GetData().GetFeatures().HasOverview())
			{
				mOverview = new OverviewPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mOverview);
				mOverview.Dock = System.Windows.Forms.DockStyle.Fill;
				mOverview.Hide();
			}

			if (mProject.GetData().GetFeatures().HasSettings())
			{
				mSettingsPanel = new SettingsPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mSettingsPanel);
				mSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mSettingsPanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasSchedule())
			{
				mSchedulePanel = new SchedulePanel(ref mProject);
				scEditor.Panel1.Controls.Add(mSchedulePanel);
				mSchedulePanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mSchedulePanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasTextList())
			{
				mTextListPanel = new TextListPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mTextListPanel);
				mTextListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mTextListPanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasOptions())
			{
				mOptionsPanel = new OptionsPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mOptionsPanel);
				mOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mOptionsPanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasRepeaters())
			{
				mRepeaterPanel = new RepeaterPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mRepeaterPanel);
				mRepeaterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mRepeaterPanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasGroups())
			{
				mGroupPanel = new GroupPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mGroupPanel);
				mGroupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mGroupPanel.Hide();

				// The call and signal panels are created only inside the groups branch, so they
				// exist only when the groups feature is present as well as their own.
				if (mProject.GetData().GetFeatures().HasMdc())
				{
					mCallPanel = new CallPanel(ref mProject);
					scEditor.Panel1.Controls.Add(mCallPanel);
					mCallPanel.Dock = System.Windows.Forms.DockStyle.Fill;
					mCallPanel.Hide();
				}

				if (mProject.GetData().GetFeatures().HasProgramConfigs())
				{
					mSignalPanel = new SignalPanel(ref mProject);
					scEditor.Panel1.Controls.Add(mSignalPanel);
					mSignalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
					mSignalPanel.Hide();
				}
			}

			if (mProject.GetData().GetFeatures().HasChannels())
			{
				mRoutePanel = new RoutePanel(ref mProject);
				scEditor.Panel1.Controls.Add(mRoutePanel);
				mRoutePanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mRoutePanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasChannelOptions())
			{
				mValuePanel = new ValuePanel(ref mProject);
				scEditor.Panel1.Controls.Add(mValuePanel);
				mValuePanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mValuePanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasCallGroups())
			{
				// The event panel exists only in event mode. Its group-selected event lets a
				// choice made in the panel move the tree selection to the matching group node.
				if (mProject.GetData().IsEventMode())
				{
					mEventPanel = new EventPanel(ref mProject);
					mEventPanel.AddGroupSelectedHandler(new EventHandler<ItemEventArgs>(EventPanel_GroupSelected));
					scEditor.Panel1.Controls.Add(mEventPanel);
					mEventPanel.Dock = System.Windows.Forms.DockStyle.Fill;
					mEventPanel.Hide();
				}

				// The host panel reports signal selection, group changes and group refreshes back
				// to the form, and those handlers keep the group and signal nodes in the tree in
				// step.
				mHostPanel = new HostPanel(ref mProject);
				mHostPanel.AddSignalSelectedHandler(new EventHandler<SettingsChangedEventArgs>(HostPanel_SignalSelected));
				mHostPanel.AddGroupChangedHandler(new EventHandler<SettingsChangedEventArgs>(HostPanel_GroupChanged));
				mHostPanel.AddGroupRefreshHandler(new EventHandler<SettingsChangedEventArgs>(HostPanel_GroupRefresh));
				scEditor.Panel1.Controls.Add(mHostPanel);
				mHostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mHostPanel.Hide();

				if (mProject.GetData().GetFeatures().HasSignals())
				{
					// One SignalConfigControl per SignalTypes value; each control is bound to a
					// single type for its lifetime.
					u_DigitalAndAnalog = new SignalConfigControl(SignalTypes.DigitalCompAnalog, ref mProject);
					u_DigitalAndAnalog.AddSettingsChanged(new EventHandler<SettingsChangedEventArgs>(SignalConfig_Changed));
					scEditor.Panel1.Controls.Add(u_DigitalAndAnalog);
					u_DigitalAndAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
					u_DigitalAndAnalog.Hide();

					u_AnalogAndDigital = new SignalConfigControl(SignalTypes.AnalogCompDigital, ref mProject);
					u_AnalogAndDigital.AddSettingsChanged(new EventHandler<SettingsChangedEventArgs>(SignalConfig_Changed));
					scEditor.Panel1.Controls.Add(u_AnalogAndDigital);
					u_AnalogAndDigital.Dock = System.Windows.Forms.DockStyle.Fill;
					u_AnalogAndDigital.Hide();
				}

				if (mProject.GetData().GetFeatures().HasSignals())
				{
					u_Digital = new SignalConfigControl(SignalTypes.Digital, ref mProject);
					u_Digital.AddSettingsChanged(new EventHandler<SettingsChangedEventArgs>(SignalConfig_Changed));
					scEditor.Panel1.Controls.Add(u_Digital);
					u_Digital.Dock = System.Windows.Forms.DockStyle.Fill;
					u_Digital.Hide();
				}

				if (mProject.GetData().GetFeatures().HasSignals())
				{
					u_Analog = new SignalConfigControl(SignalTypes.Analog, ref mProject);
					u_Analog.AddSettingsChanged(new EventHandler<SettingsChangedEventArgs>(SignalConfig_Changed));
					scEditor.Panel1.Controls.Add(u_Analog);
					u_Analog.Dock = System.Windows.Forms.DockStyle.Fill;
					u_Analog.Hide();
				}
			}

			if (mProject.GetData().GetFeatures().HasItemRecords())
			{
				mDispatchPanel = new DispatchPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mDispatchPanel);
				mDispatchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mDispatchPanel.Hide();
			}

			if (mProject.GetData().GetFeatures().HasItemList())
			{
				mListPanel = new ListPanel(ref mProject);
				scEditor.Panel1.Controls.Add(mListPanel);
				mListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				mListPanel.Hide();
			}
		}
	}

	/// <summary>
	/// Rebuilds the node hierarchy from the feature flags, but does not attach it to the tree;
	/// LoadTvMainMenu adds mnHead. The Names given here must match the keys in the LookupTables
	/// dictionaries built in SelectPanelByName and SelectPanelByParent, or selecting the node will
	/// not reach its panel.
	/// </summary>
	private void UpdateTvMainMenu()
	{
		tvMainMenu.Nodes.Clear();

		// The root label is the device's product name rather than a localized text.
		mnHead = new TreeNode(mProject.GetData().GetDevice().GetHead().ProductName);
		mnHead.Name = StringDecoder.GetString(1914248057);

		if (mProject.GetData().GetFeatures().HasSettings())
		{
			mnSettings = new TreeNode(LocalizedStrings.FindTextByCode(1281));
			mnSettings.Name = StringDecoder.GetString(1914247954);
			mnHead.Nodes.Add(mnSettings);
		}

		if (mProject.GetData().GetFeatures().HasSchedule())
		{
			mnSchedule = new TreeNode(LocalizedStrings.FindTextByCode(1282));
			mnSchedule.Name = StringDecoder.GetString(1914247984);
			mnHead.Nodes.Add(mnSchedule);
		}

		if (mProject.GetData().GetFeatures().HasTextList())
		{
			mnTextList = new TreeNode(LocalizedStrings.FindTextByCode(1313));
			mnTextList.Name = StringDecoder.GetString(1914247381);
			// ImageIndex values index the tvIcon list; nodes that set none use the tree's default
			// index 0.
			mnTextList.ImageIndex = 2;
			mnTextList.SelectedImageIndex = 2;
			mnHead.Nodes.Add(mnTextList);
		}

		if (mProject.GetData().GetFeatures().HasOptions())
		{
			mnOptions = new TreeNode(LocalizedStrings.FindTextByCode(1283));
			mnOptions.Name = StringDecoder.GetString(1914247368);
			mnHead.Nodes.Add(mnOptions);
		}

		if (mProject.GetData().GetFeatures().HasRepeaters())
		{
			mnRepeaters = new TreeNode(LocalizedStrings.FindTextByCode(1310));
			mnRepeaters.Name = StringDecoder.GetString(1914247395);
			mnHead.Nodes.Add(mnRepeaters);
		}

		if (mProject.GetData().GetFeatures().HasGroups())
		{
			mnGroups = new TreeNode(LocalizedStrings.FindTextByCode(1314));
			mnGroups.Name = StringDecoder.GetString(1914247301);
			mnHead.Nodes.Add(mnGroups);

			if (mProject.GetData().GetFeatures().HasMdc())
			{
				mnMdc = new TreeNode(LocalizedStrings.FindTextByCode(1315));
				mnMdc.Name = StringDecoder.GetString(1914247354);
				// The MDC and program-config lists sit under the groups node, not under the root.
				mnGroups.Nodes.Add(mnMdc);
			}

			if (mProject.GetData().GetFeatures().HasProgramConfigs())
			{
				mnProgramConfigs = new TreeNode(LocalizedStrings.FindTextByCode(1316));
				mnProgramConfigs.Name = StringDecoder.GetString(1914247252);
				mnGroups.Nodes.Add(mnProgramConfigs);
			}
		}

		if (mProject.GetData().GetFeatures().HasChannels())
		{
			mnChannels = new TreeNode(LocalizedStrings.FindTextByCode(1286));
			mnChannels.Name = StringDecoder.GetString(1914247242);
			mnHead.Nodes.Add(mnChannels);

			// The analog and digital channel lists are children of the channels node;
			// tmAddCall_Click and TreeView_Edit rely on that nesting by checking for mnChannels as
			// the parent or grandparent.
			if (mProject.GetData().GetFeatures().HasAnalogChannels())
			{
				mnAnalogChannels = new TreeNode(LocalizedStrings.FindTextByCode(1318));
				mnAnalogChannels.Name = StringDecoder.GetString(1914247276);
				mnChannels.Nodes.Add(mnAnalogChannels);
			}

			if (mProject.GetData().GetFeatures().HasDigitalChannels())
			{
				mnDigitalChannels = new TreeNode(LocalizedStrings.FindTextByCode(1319));
				mnDigitalChannels.Name = StringDecoder.GetString(1914247168);
				mnChannels.Nodes.Add(mnDigitalChannels);
			}
		}

		if (mProject.GetData().GetFeatures().HasChannelOptions())
		{
			mnChannelOptions = new TreeNode(LocalizedStrings.FindTextByCode(1288));
			mnChannelOptions.Name = StringDecoder.GetString(1914247205);
			mnHead.Nodes.Add(mnChannelOptions);
		}

		// The call-groups node needs both the call-groups and the signals feature.
		if (mProject.GetData().GetFeatures().HasCallGroups())
		{
			if (mProject.GetData().GetFeatures().HasSignals())
			{
				mnCallGroups = new TreeNode(LocalizedStrings.FindTextByCode(1290));
				mnCallGroups.Name = StringDecoder.GetString(1914247647);
				mnHead.Nodes.Add(mnCallGroups);
			}
		}

		if (mProject.GetData().GetFeatures().HasItemRecords())
		{
			mnItemRecords = new TreeNode(LocalizedStrings.FindTextByCode(1293));
			mnItemRecords.Name = StringDecoder.GetString(1914247665);
			mnHead.Nodes.Add(mnItemRecords);
		}
	}

	/// <summary>
	/// Attaches the root, refills every list node from the data, expands the whole tree and selects
	/// the root. It runs on Load and again on a project reload, and it reuses the nodes built by
	/// UpdateTvMainMenu instead of rebuilding them.
	/// </summary>
	private void LoadTvMainMenu()
	{
		if (mProject != null)
		{
			tvMainMenu.Nodes.Clear();
			tvMainMenu.Nodes.Add(mnHead);

			if (mProject.GetData().GetFeatures().HasMdc())
			{
				// A list node is null when its parent feature is off (for example, MDC without
				// groups), and FillNode returns at once for null.
				FillNode(mnMdc);
			}
			if (mProject.GetData().GetFeatures().HasProgramConfigs())
			{
				FillNode(mnProgramConfigs);
			}
			if (mProject.GetData().GetFeatures().HasAnalogChannels())
			{
				FillNode(mnAnalogChannels);
			}
			if (mProject.GetData().GetFeatures().HasDigitalChannels())
			{
				FillNode(mnDigitalChannels);
			}
			if (mProject.GetData().GetFeatures().HasChannelOptions())
			{
				FillNode(mnChannelOptions);
			}
			if (mProject.GetData().GetFeatures().HasCallGroups())
			{
				if (mProject.GetData().GetFeatures().HasSignals())
				{
					FillNode(mnCallGroups);
				}
			}
			if (mProject.GetData().GetFeatures().HasItemRecords())
			{
				FillNode(mnItemRecords);
			}

			tvMainMenu.ExpandAll();
			if (tvMainMenu.SelectedNode != mnHead)
			{
				tvMainMenu.SelectedNode = mnHead;
			}
			// The overview panel, where the device has one, is shown directly because the selection
			// event is not bound yet on the first load; on a reload this also brings it forward over
			// whatever panel was active.
			if (mProject.GetData().GetFeatures().HasOverview())
			{
				mOverview.Show();
				mOverview.BringToFront();
			}
		}
	}

	/// <summary>
	/// Clears a list node's children and rebuilds them from the project data in data order. The
	/// node is identified by reference against the section fields, or as a group node by having
	/// mnCallGroups as its parent. A null data collection leaves the node empty, and an unknown
	/// node is left untouched.
	/// </summary>
	private void FillNode(TreeNode node)
	{
		if (node == null)
		{
			return;
		}

		if (node == mnMdc)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetMdcData() != null)
			{
				List<MdcEntry> tmpList = mProject.GetData().GetMdcData().GetEntries();
				foreach (MdcEntry item in tmpList)
				{
					node.Nodes.Add(item.Name);
				}
			}
		}
		else if (node == mnProgramConfigs)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetMdcData() != null)
			{
				List<ProgramConfig> tmpList = mProject.GetData().GetMdcData().GetConfigs();
				foreach (ProgramConfig item in tmpList)
				{
					node.Nodes.Add(item.Name);
				}
			}
		}
		else if (node == mnAnalogChannels)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetChannelData() != null)
			{
				List<ChannelSetting> tmpList = mProject.GetData().GetChannelData().GetAnalogSignals();
				foreach (ChannelSetting item in tmpList)
				{
					node.Nodes.Add(CreateChannelNode(item));
				}
			}
		}
		else if (node == mnDigitalChannels)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetChannelData() != null)
			{
				List<ChannelSetting> tmpList = mProject.GetData().GetChannelData().GetDigitalSignals();
				foreach (ChannelSetting item in tmpList)
				{
					node.Nodes.Add(CreateChannelNode(item));
				}
			}
		}
		else if (node == mnChannelOptions)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetChannelOptions() != null)
			{
				foreach (ChannelOption item in mProject.GetData().GetChannelOptions())
				{
					node.Nodes.Add(item.Name);
				}
			}
		}
		else if (node == mnCallGroups)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetCallGroups() != null)
			{
				foreach (CallGroup item in mProject.GetData().GetCallGroups())
				{
					TreeNode groupNode = new TreeNode(item.GetName());
					groupNode.ImageIndex = 9;
					groupNode.SelectedImageIndex = 9;
					node.Nodes.Add(groupNode);
					// The group node is added before the recursive call so that its Parent is
					// already mnCallGroups, which is what routes the call to the signal branch
					// below.
					FillNode(groupNode);
				}
			}
		}
		else if (node.Parent != null && node.Parent == mnCallGroups)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetCallGroups() != null)
			{
				// Looks up the group by the node's label; a name with no matching group leaves the
				// node without children.
				CallGroup group = mProject.GetData().GetCallGroups()[node.Text];
				if (group != null)
				{
					foreach (SignalItem item in group.GetSignals())
					{
						TreeNode signalNode = CreateSignalNode(item);
						node.Nodes.Add(signalNode);
					}
				}
			}
		}
		else if (node == mnItemRecords)
		{
			node.Nodes.Clear();
			if (mProject.GetData().GetItemRecords() != null)
			{
				foreach (ItemRecord item in mProject.GetData().GetItemRecords())
				{
					node.Nodes.Add(item.Name);
				}
			}
		}
	}

	/// <summary>
	/// Builds a channel node whose icon and tooltip depend on the call type. For example, a Group
	/// channel gets image 4 and the localized text for code 2817. A call type not listed keeps the
	/// tree's default icon and no tooltip.
	/// </summary>
	private TreeNode CreateChannelNode(ChannelSetting channel)
	{
		TreeNode node = new TreeNode(channel.Name);
		switch (channel.GetCallType())
		{
			case CallTypes.Private:
				node.ImageIndex = 3;
				node.SelectedImageIndex = 3;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2818);
				break;

			case CallTypes.Group:
				node.ImageIndex = 4;
				node.SelectedImageIndex = 4;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2817);
				break;

			case CallTypes.All:
				node.ImageIndex = 5;
				node.SelectedImageIndex = 5;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2819);
				break;

			case CallTypes.Repeater:
				node.ImageIndex = 6;
				node.SelectedImageIndex = 6;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2822);
				break;

			case CallTypes.Dispatch:
				node.ImageIndex = 7;
				node.SelectedImageIndex = 7;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2820);
				break;

			case CallTypes.PC:
				node.ImageIndex = 8;
				node.SelectedImageIndex = 8;
				node.ToolTipText = LocalizedStrings.FindTextByCode(2821);
				break;

			default:
				break;
		}
		return node;
	}

	/// <summary>
	/// Every signal node uses image 12 and gets a tooltip chosen by signal type.
	/// SignalConfig_Changed repeats the same mapping when a signal's type changes, so the two must
	/// be changed together.
	/// </summary>
	private TreeNode CreateSignalNode(SignalItem signal)
	{
		TreeNode node = new TreeNode(signal.GetName());
		node.ImageIndex = 12;
		node.SelectedImageIndex = 12;
		if (signal.GetSignalType() == SignalTypes.Analog)
		{
			node.ToolTipText = LocalizedStrings.FindTextByCode(1323);
		}
		else if (signal.GetSignalType() == SignalTypes.Digital)
		{
			node.ToolTipText = LocalizedStrings.FindTextByCode(1322);
		}
		else if (signal.GetSignalType() == SignalTypes.DigitalCompAnalog)
		{
			node.ToolTipText = LocalizedStrings.FindTextByCode(1324);
		}
		else if (signal.GetSignalType() == SignalTypes.AnalogCompDigital)
		{
			node.ToolTipText = LocalizedStrings.FindTextByCode(1325);
		}
		return node;
	}

	/// <summary>
	/// A TreeView does not move its selection on a right-click, so this selects the clicked node
	/// first; the context menu's Opening handler then reads the node that was actually clicked.
	/// </summary>
	private void TreeView_Click(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			TreeView target = sender as TreeView;

			if (target != null)
			{
				target.SelectedNode = e.Node;
			}
		}
	}

	/// <summary>
	/// Resolves the control for the new node: first by the node's own Name (section nodes), then by
	/// its parent (item nodes). The new control is shown and the old one hidden only when they
	/// differ. When the same panel is resolved again, for example the route panel for another
	/// channel, it stays in front with the data it was just given.
	/// </summary>
	private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
	{
		Control previousCtrl = mActiveCtrl;
		scEditor.Panel1.SuspendLayout();
		if (null != e.Node)
		{
			if (!SelectPanelByName(e.Node))
			{
				SelectPanelByParent(e.Node);
			}
		}

		if (mActiveCtrl != null && mActiveCtrl != previousCtrl)
		{
			mActiveCtrl.Show();
			mActiveCtrl.BringToFront();

			if (previousCtrl != null)
			{
				previousCtrl.Hide();
			}
		}
		scEditor.Panel1.ResumeLayout();
	}

	/// <summary>
	/// Maps a section node's Name to a section index and sets mActiveCtrl. Item nodes are created
	/// without a Name, so the lookup fails for them and the method returns false, sending the
	/// caller on to SelectPanelByParent.
	/// </summary>
	private bool SelectPanelByName(TreeNode node)
	{
		string name = node.Name;
		if (name == null)
		{
			return false;
		}

		// The table lives in LookupTables and is built only while it is still null, so later calls
		// and other editor windows reuse the same instance.
		if (LookupTables.SectionsByName == null)
		{
			LookupTables.SectionsByName = new Dictionary<string, int>(15)
			{
				{StringDecoder.GetString(1914248057), 0},
				{StringDecoder.GetString(1914247954), 1},
				{StringDecoder.GetString(1914247984), 2},
				{StringDecoder.GetString(1914247381), 3},
				{StringDecoder.GetString(1914247301), 4},
				{StringDecoder.GetString(1914247368), 5},
				{StringDecoder.GetString(1914247395), 6},
				{StringDecoder.GetString(1914247665), 7},
				{StringDecoder.GetString(1914247647), 8},
				{StringDecoder.GetString(1914247354), 9},
				{StringDecoder.GetString(1914247252), 10},
				{StringDecoder.GetString(1914247242), 11},
				{StringDecoder.GetString(1914247276), 12},
				{StringDecoder.GetString(1914247168), 13},
				{StringDecoder.GetString(1914247205), 14},
			};
		}

		int section;
		if (!LookupTables.SectionsByName.TryGetValue(name, out section))
		{
			return false;
		}

		switch (section)
		{
			case 0:
				// mOverview is null when the device has no overview; AfterSelect then finds a null
				// control and shows nothing new.
				mActiveCtrl = mOverview;
				return true;

			case 1:
				mActiveCtrl = mSettingsPanel;
				return true;

			case 2:
				// The schedule panel reloads its content before being shown, so it reflects the
				// data as of each selection.
				mSchedulePanel.Reload();
				mActiveCtrl = mSchedulePanel;
				return true;

			case 3:
				mActiveCtrl = mTextListPanel;
				return true;

			case 4:
				mActiveCtrl = mGroupPanel;
				return true;

			case 5:
				mActiveCtrl = mOptionsPanel;
				return true;

			case 6:
				mActiveCtrl = mRepeaterPanel;
				return true;

			case 7:
				mActiveCtrl = mDispatchPanel;
				return true;

			case 8:
				// In event mode the call-groups section has its own panel, reloaded before
				// showing; otherwise it falls back to the banner captioned with the node label.
				if (mProject.GetData().IsEventMode())
				{
					mEventPanel.Reload();
					mActiveCtrl = mEventPanel;
					return true;
				}
				mBanner.SetCaption(node.Text);
				mActiveCtrl = mBanner;
				return true;

			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
				// List headers such as MDC, program configs, channels and channel options have no
				// panel of their own and show the banner captioned with their label.
				mBanner.SetCaption(node.Text);
				mActiveCtrl = mBanner;
				return true;
		}
		return false;
	}

	/// <summary>
	/// Resolves an item node through its parent's Name. A list item gets its dedicated panel loaded
	/// with the matching data item, and a signal node under a group gets the config control for its
	/// type. Nodes with no grandparent, and the root, fall back to the banner with an empty
	/// caption.
	/// </summary>
	private void SelectPanelByParent(TreeNode node)
	{
		if (node.Parent != null)
		{
			string parentName = node.Parent.Name;
			if (parentName != null)
			{
				// Built lazily on first use and shared in LookupTables, in the same way as the
				// section table.
				if (LookupTables.SectionsByParentName == null)
				{
					LookupTables.SectionsByParentName = new Dictionary<string, int>(7)
					{
						{StringDecoder.GetString(1914247354), 0},
						{StringDecoder.GetString(1914247252), 1},
						{StringDecoder.GetString(1914247276), 2},
						{StringDecoder.GetString(1914247168), 3},
						{StringDecoder.GetString(1914247205), 4},
						{StringDecoder.GetString(1914247647), 5},
						{StringDecoder.GetString(1914247665), 6},
					};
				}

				int section;
				if (LookupTables.SectionsByParentName.TryGetValue(parentName, out section))
				{
					switch (section)
					{
						case 0:
						{
							MdcEntry entry = mProject.GetData().GetMdcData().FindEntry(node.Text);
							if (entry != null)
							{
								mCallPanel.Show();
								mCallPanel.SetEntry(entry);
								mActiveCtrl = mCallPanel;
								return;
							}
							break;
						}

						case 1:
						{
							ProgramConfig config = mProject.GetData().GetMdcData().FindConfig(node.Text);
							if (config != null)
							{
								mSignalPanel.Show();
								mSignalPanel.SetConfig(config);
								mActiveCtrl = mSignalPanel;
								return;
							}
							break;
						}

						case 2:
						case 3:
						{
							ChannelSetting channel;
							// Analog and digital channel nodes share this case and are told apart
							// by the parent's Name.
							if (node.Parent.Name.Equals(StringDecoder.GetString(1914247276)))
							{
								channel = mProject.GetData().GetChannelData().FindByName(SignalTypes.Analog, node.Text);
							}
							else
							{
								channel = mProject.GetData().GetChannelData().FindByName(SignalTypes.Digital, node.Text);
							}
							if (channel != null)
							{
								mRoutePanel.SetChannel(channel);
								mActiveCtrl = mRoutePanel;
								return;
							}
							break;
						}

						case 4:
						{
							ChannelOption option = mProject.GetData().GetChannelOptions().FindByName(node.Text);
							if (option != null)
							{
								mValuePanel.SetOption(option);
								mActiveCtrl = mValuePanel;
								return;
							}
							break;
						}

						case 5:
						{
							CallGroup group = mProject.GetData().GetCallGroups()[node.Text];
							if (group != null)
							{
								mHostPanel.SetGroup(group);
								mActiveCtrl = mHostPanel;
								return;
							}
							break;
						}

						case 6:
						{
							ItemRecord record = mProject.GetData().GetItemRecords().Find(node.Text);
							if (record != null)
							{
								mListPanel.SetItem(record);
								mActiveCtrl = mListPanel;
								return;
							}
							break;
						}
					}
					// Reached when the node's label matches no data item. After the message, the
					// parent is selected, which raises AfterSelect again and shows the list's own
					// section.
					MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5654));
					tvMainMenu.SelectedNode = node.Parent;
					return;
				}
			}

			if (node.Parent.Parent != null)
			{
				if (node.Parent.Parent.Name.Equals(StringDecoder.GetString(1914247647)))
				{
					// The signal is found by the group node's label and then the signal node's
					// label. A type outside the four known ones leaves mActiveCtrl unchanged.
					SignalItem signal = mProject.GetData().GetCallGroups()[node.Parent.Text].GetSignals().GetByName(node.Text);
					if (signal != null)
					{
						if (signal.GetSignalType() == SignalTypes.Digital)
						{
							u_Digital.SetSignal(signal);
							mActiveCtrl = u_Digital;
						}
						else if (signal.GetSignalType() == SignalTypes.Analog)
						{
							u_Analog.SetSignal(signal);
							mActiveCtrl = u_Analog;
						}
						else if (signal.GetSignalType() == SignalTypes.AnalogCompDigital)
						{
							u_AnalogAndDigital.SetSignal(signal);
							mActiveCtrl = u_AnalogAndDigital;
						}
						else if (signal.GetSignalType() == SignalTypes.DigitalCompAnalog)
						{
							u_DigitalAndAnalog.SetSignal(signal);
							mActiveCtrl = u_DigitalAndAnalog;
						}
					}
				}
			}
			else
			{
				mBanner.SetCaption(string.Empty);
				mActiveCtrl = mBanner;
			}
		}
		else
		{
			mBanner.SetCaption(string.Empty);
			mActiveCtrl = mBanner;
		}
	}

	/// <summary>
	/// Hides and disables every item, then lets exactly one Show* method enable items for the first
	/// matching selection kind. The separators are then derived from three groups: create (New,
	/// Clone, Paste), edit (Delete, Rename) and Sort. For example, a group node with New, Clone,
	/// Delete and Sort enabled shows both separators, while one with only Delete and Rename shows
	/// neither. If no group is enabled, the menu does not open.
	/// </summary>
	private void CxtMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		HideMenuItems(cmTreeView);
		if (IsMdcSelected())
		{
			ShowMdcMenuItems();
		}
		else if (IsMdcItemSelected())
		{
			ShowMdcItemMenuItems();
		}
		else if (IsConfigSelected())
		{
			ShowConfigMenuItems();
		}
		else if (IsConfigItemSelected())
		{
			ShowConfigItemMenuItems();
		}
		else if (IsAnalogSelected())
		{
			ShowAnalogMenuItems();
		}
		else if (IsAnalogItemSelected())
		{
			ShowAnalogItemMenuItems();
		}
		else if (IsDigitalSelected())
		{
			ShowDigitalMenuItems();
		}
		else if (IsDigitalItemSelected())
		{
			ShowDigitalItemMenuItems();
		}
		else if (IsOptionSelected())
		{
			ShowOptionMenuItems();
		}
		else if (IsOptionItemSelected())
		{
			ShowOptionItemMenuItems();
		}
		else if (IsCallGroupsSelected())
		{
			ShowCallGroupMenuItems();
		}
		else if (IsCallGroupItemSelected())
		{
			ShowCallGroupItemMenuItems();
		}
		else if (IsSignalItemSelected())
		{
			ShowSignalItemMenuItems();
		}
		else if (IsRecordsSelected())
		{
			ShowRecordMenuItems();
		}
		else if (IsRecordItemSelected())
		{
			ShowRecordItemMenuItems();
		}
		else
		{
			e.Cancel = true;
		}

		// Enabled is tested rather than Visible, because HideMenuItems disables every item and
		// ActivateTvMenuItem enables only the ones offered.
		bool one = tmNew.Enabled || tmClone.Enabled || tmPaste.Enabled;
		bool two = tmDelete.Enabled || tmRename.Enabled;
		bool three = tmSort.Enabled;
		tmAddSeparator.Visible = (one && two) || (one && three);
		tmDcSeparator.Visible = two && three;

		if (!one && !two && !three)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Delete is offered only while more than one record exists, so the menu never offers removing
	/// the last record; tmDelete_Click checks the same count again.
	/// </summary>
	private void ShowRecordItemMenuItems()
	{
		if (mProject.GetData().GetItemRecords().Count > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameItemRecords())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowRecordMenuItems()
	{
		if (mProject.GetData().GetItemRecords() != null)
		{
			if (mProject.GetData().GetItemRecords().CanAdd())
			{
				ActivateTvMenuItem(tmNew);
			}
			if (mProject.GetData().GetItemRecords().Count > 1 && mProject.GetData().GetFeatures().CanSortItemRecords())
			{
				ActivateTvMenuItem(tmSort);
			}
		}
	}

	/// <summary>
	/// Clone is offered for every signal; Delete depends on the group collection allowing removal
	/// from that group, and Rename on the device feature.
	/// </summary>
	private void ShowSignalItemMenuItems()
	{
		if (mProject.GetData().GetCallGroups() != null)
		{
			// The signal's group is found through the parent node's label.
			CallGroup group = mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Parent.Text];
			if (group != null)
			{
				if (mProject.GetData().GetCallGroups().CanRemoveChannel(group))
				{
					ActivateTvMenuItem(tmDelete);
				}
			}
		}
		ActivateTvMenuItem(tmClone);
		if (mProject.GetData().GetFeatures().CanRenameSignals())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	/// <summary>
	/// The New submenu (Digital and Analog) and Paste appear only when the group accepts another
	/// signal and its owner still has spare signal slots. Paste also needs a SignalItem on the
	/// clipboard. Delete needs more than one group, and the sort options need more than one signal
	/// plus the matching feature flags.
	/// </summary>
	private void ShowCallGroupItemMenuItems()
	{
		if (mProject.GetData().GetCallGroups() != null)
		{
			CallGroup group = mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Text];
			if (group != null)
			{
				if (group.CanAddSignal() && group.GetOwner().HasSpareSignalSlots())
				{
					ActivateTvMenuItem(tmNew);
					ActivateTvMenuItem(tmDigital);
					ActivateTvMenuItem(tmAnalog);
					if (AppState.GetCurrent().GetClipboardData() is SignalItem)
					{
						ActivateTvMenuItem(tmPaste);
					}
				}
				ActivateTvMenuItem(tmClone);
				if (mProject.GetData().GetCallGroups().Count > 1)
				{
					ActivateTvMenuItem(tmDelete);
				}
				if (mProject.GetData().GetFeatures().CanRenameGroups())
				{
					ActivateTvMenuItem(tmRename);
				}
				if (group.GetSignals().Count > 1 && mProject.GetData().GetFeatures().CanSortSignals())
				{
					ActivateTvMenuItem(tmSort);
					if (mProject.GetData().GetFeatures().CanSortSignalsByName())
					{
						ActivateTvMenuItem(tmSortByName);
					}
					if (mProject.GetData().GetFeatures().CanSortSignalsByNumber())
					{
						ActivateTvMenuItem(tmSortByNumber);
					}
				}
			}
		}
	}

	/// <summary>
	/// Paste here is only for a CallGroup on the clipboard, and both New and Paste need room in the
	/// group collection.
	/// </summary>
	private void ShowCallGroupMenuItems()
	{
		if (mProject.GetData().GetCallGroups() != null)
		{
			if (mProject.GetData().GetCallGroups().HasRoom())
			{
				ActivateTvMenuItem(tmNew);
				if (AppState.GetCurrent().GetClipboardData() is CallGroup)
				{
					ActivateTvMenuItem(tmPaste);
				}
			}
			if (mProject.GetData().GetCallGroups().Count > 1 && mProject.GetData().GetFeatures().CanSortGroups())
			{
				ActivateTvMenuItem(tmSort);
			}
		}
	}

	/// <summary>
	/// As with the other list items, Delete needs more than one entry and Rename depends on a
	/// feature flag.
	/// </summary>
	private void ShowOptionItemMenuItems()
	{
		if (mProject.GetData().GetChannelOptions().Count > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameChannelOptions())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowOptionMenuItems()
	{
		if (mProject.GetData().GetChannelOptions() != null)
		{
			if (mProject.GetData().GetChannelOptions().HasRoom())
			{
				ActivateTvMenuItem(tmNew);
			}
			if (mProject.GetData().GetChannelOptions().Count > 1 && mProject.GetData().GetFeatures().CanSortChannelOptions())
			{
				ActivateTvMenuItem(tmSort);
			}
		}
	}

	/// <summary>
	/// Uses the digital count only; analog channels have their own count in
	/// ShowAnalogItemMenuItems.
	/// </summary>
	private void ShowDigitalItemMenuItems()
	{
		if (mProject.GetData().GetChannelData().DigitalCount() > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameChannels())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowDigitalMenuItems()
	{
		if (mProject.GetData().GetChannelData() != null)
		{
			ShowChannelMenuItems(SignalTypes.Digital);
		}
	}

	private void ShowAnalogItemMenuItems()
	{
		if (mProject.GetData().GetChannelData().AnalogCount() > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameChannels())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowAnalogMenuItems()
	{
		if (mProject.GetData().GetChannelData() != null)
		{
			ShowChannelMenuItems(SignalTypes.Analog);
		}
	}

	private void ShowConfigItemMenuItems()
	{
		if (mProject.GetData().GetMdcData().GetConfigCount() > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameProgramConfigs())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowConfigMenuItems()
	{
		if (mProject.GetData().GetMdcData() != null)
		{
			if (mProject.GetData().GetMdcData().CanAddConfig())
			{
				ActivateTvMenuItem(tmNew);
			}
			if (mProject.GetData().GetMdcData().GetConfigCount() > 1 && mProject.GetData().GetFeatures().CanSortProgramConfigs())
			{
				ActivateTvMenuItem(tmSort);
			}
		}
	}

	private void ShowMdcItemMenuItems()
	{
		if (mProject.GetData().GetMdcData().GetEntryCount() > 1)
		{
			ActivateTvMenuItem(tmDelete);
		}
		if (mProject.GetData().GetFeatures().CanRenameMdcEntries())
		{
			ActivateTvMenuItem(tmRename);
		}
	}

	private void ShowMdcMenuItems()
	{
		if (mProject.GetData().GetMdcData() != null)
		{
			if (mProject.GetData().GetMdcData().CanAddEntry())
			{
				ActivateTvMenuItem(tmNew);
			}
			if (mProject.GetData().GetMdcData().GetEntryCount() > 1 && mProject.GetData().GetFeatures().CanSortMdcEntries())
			{
				ActivateTvMenuItem(tmSort);
			}
		}
	}

	/// <summary>
	/// These selection tests compare node references with the section fields. An item is recognized
	/// by its parent, and a signal by its grandparent being mnCallGroups.
	/// </summary>
	private bool IsRecordItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnItemRecords);
	}

	private bool IsRecordsSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnItemRecords);
	}

	private bool IsSignalItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Parent != null && tvMainMenu.SelectedNode.Parent.Parent.Equals(mnCallGroups);
	}

	private bool IsCallGroupItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnCallGroups);
	}

	private bool IsCallGroupsSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnCallGroups);
	}

	private bool IsOptionItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnChannelOptions);
	}

	private bool IsOptionSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnChannelOptions);
	}

	private bool IsDigitalItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnDigitalChannels);
	}

	private bool IsDigitalSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnDigitalChannels);
	}

	private bool IsAnalogItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnAnalogChannels);
	}

	private bool IsAnalogSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnAnalogChannels);
	}

	private bool IsConfigItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnProgramConfigs);
	}

	private bool IsConfigSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnProgramConfigs);
	}

	private bool IsMdcItemSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnMdc);
	}

	private bool IsMdcSelected()
	{
		return tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Equals(mnMdc);
	}

	/// <summary>
	/// Walks the strip and every drop-down recursively. Menu items are disabled and hidden,
	/// separators are hidden, and other item kinds are left as they are. Sub-items such as the sort
	/// options are hidden along with their parents, so each Show* method must activate them again.
	/// </summary>
	private void HideMenuItems(object sender)
	{
		ContextMenuStrip strip = sender as ContextMenuStrip;
		if (strip != null)
		{
			for (int i = 0; i < strip.Items.Count; i++)
			{
				HideMenuItems(strip.Items[i]);
			}
			return;
		}

		ToolStripMenuItem mi = sender as ToolStripMenuItem;
		if (mi != null)
		{
			for (int i = 0; i < mi.DropDownItems.Count; i++)
			{
				HideMenuItems(mi.DropDownItems[i]);
			}

			mi.Enabled = false;
			mi.Visible = false;
			return;
		}

		ToolStripSeparator separator = sender as ToolStripSeparator;
		if (separator != null)
		{
			separator.Visible = false;
		}
	}

	/// <summary>
	/// Enabling and showing together keeps Enabled usable as the visibility test in
	/// CxtMenu_Opening.
	/// </summary>
	private void ActivateTvMenuItem(ToolStripMenuItem item)
	{
		item.Enabled = true;
		item.Visible = true;
	}

	/// <summary>
	/// Adding is offered when the list has room; sorting needs more than one channel plus the
	/// channel-sort feature, with the by-name and by-call-type sub-items gated separately.
	/// </summary>
	private void ShowChannelMenuItems(SignalTypes type)
	{
		bool canAdd;
		bool canSort;
		if (type == SignalTypes.Digital)
		{
			canAdd = mProject.GetData().GetChannelData().HasDigitalRoom();
			canSort = mProject.GetData().GetChannelData().DigitalCount() > 1;
		}
		else
		{
			canAdd = mProject.GetData().GetChannelData().HasAnalogRoom();
			canSort = mProject.GetData().GetChannelData().AnalogCount() > 1;
		}

		if (canAdd)
		{
			ShowNewChannelMenuItems(type);
		}

		if (canSort && mProject.GetData().GetFeatures().CanSortChannels())
		{
			ActivateTvMenuItem(tmSort);
			if (mProject.GetData().GetFeatures().CanSortChannelsByName())
			{
				ActivateTvMenuItem(tmSortByName);
			}
			if (mProject.GetData().GetFeatures().CanSortChannelsByCallType())
			{
				ActivateTvMenuItem(tmSortByCallType);
			}
		}
	}

	/// <summary>
	/// Offers one add item per call type the device allows for this signal type. All is offered
	/// only while the list has no All channel yet, so at most one can be added from here. For
	/// example, with [Group, Private, All] allowed and an All channel already present, only Group
	/// and Private appear.
	/// </summary>
	private void ShowNewChannelMenuItems(SignalTypes type)
	{
		List<CallTypes> callTypes;
		bool hasAllCall;
		if (type == SignalTypes.Digital)
		{
			callTypes = mProject.GetData().GetFeatures().GetDigitalCallTypes();
			hasAllCall = mProject.GetData().GetChannelData().HasAllCall(type);
		}
		else
		{
			callTypes = mProject.GetData().GetFeatures().GetAnalogCallTypes();
			hasAllCall = mProject.GetData().GetChannelData().HasAllCall(type);
		}

		ActivateTvMenuItem(tmNew);
		if (callTypes.Contains(CallTypes.Group))
		{
			ActivateTvMenuItem(tmAddGp);
		}
		if (callTypes.Contains(CallTypes.Private))
		{
			ActivateTvMenuItem(tmAddPrivate);
		}
		if (!hasAllCall && callTypes.Contains(CallTypes.All))
		{
			ActivateTvMenuItem(tmAddAll);
		}
		if (callTypes.Contains(CallTypes.Dispatch))
		{
			ActivateTvMenuItem(tmAddDispatch);
		}
		if (callTypes.Contains(CallTypes.Repeater))
		{
			ActivateTvMenuItem(tmAddRepeater);
		}
		if (callTypes.Contains(CallTypes.PC))
		{
			ActivateTvMenuItem(tmAddPC);
		}
	}

	/// <summary>
	/// Adds a new data item for the selected list node and, only if the data accepts it, adds a
	/// node and selects it, which opens its panel through AfterSelect. A refusal shows the
	/// localized failure message. On a group node it adds a digital signal to that group.
	/// </summary>
	private void tmNew_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode.Equals(mnMdc))
		{
			MdcEntry entry = new MdcEntry();
			if (mProject.GetData().GetMdcData().Add(entry))
			{
				TreeNode node = new TreeNode(entry.Name);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
			return;
		}

		if (tvMainMenu.SelectedNode.Equals(mnProgramConfigs))
		{
			ProgramConfig config = new ProgramConfig();
			if (mProject.GetData().GetMdcData().Add(config))
			{
				TreeNode node = new TreeNode(config.Name);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
			return;
		}

		if (tvMainMenu.SelectedNode.Equals(mnChannelOptions))
		{
			ChannelOption option = new ChannelOption();
			if (mProject.GetData().GetChannelOptions().TryAdd(option))
			{
				TreeNode node = new TreeNode(option.Name);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
			return;
		}

		if (tvMainMenu.SelectedNode.Equals(mnCallGroups))
		{
			if (mProject.GetData().GetCallGroups().HasRoom())
			{
				// The group is first created by the collection and then added with TryAddChannel;
				// the node is only added when both steps succeed.
				CallGroup group = mProject.GetData().GetCallGroups().AddNewChannel();
				if (group != null && mProject.GetData().GetCallGroups().TryAddChannel(group))
				{
					TreeNode node = new TreeNode(group.GetName());
					node.ImageIndex = 9;
					node.SelectedImageIndex = 9;
					mnCallGroups.Nodes.Add(node);
					tvMainMenu.SelectedNode = node;
					return;
				}
				MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
			}
		}
		else if (tvMainMenu.SelectedNode.Equals(mnItemRecords))
		{
			ItemRecord record = new ItemRecord();
			if (mProject.GetData().GetItemRecords().Add(record))
			{
				TreeNode node = new TreeNode(record.Name);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
		}
		else if (tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnCallGroups))
		{
			TreeNode grpNode = tvMainMenu.SelectedNode;
			CallGroup grp = mProject.GetData().GetCallGroups()[grpNode.Text];
			if (grp != null)
			{
				SignalItem signal = grp.GetSignals().CreateChildItem();
				signal.SetSignalType(SignalTypes.Digital);
				if (signal != null && grp.GetSignals().Add(signal))
				{
					TreeNode node = CreateSignalNode(signal);
					grpNode.Nodes.Add(node);
					grpNode.Expand();
					tvMainMenu.SelectedNode = node;
					return;
				}
				MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5652));
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
		}
	}

	/// <summary>
	/// Runs for the call-type items under New, only while an analog or digital list node (a child
	/// of mnChannels) is selected. The sending item is mapped to a call type, and an unrecognized
	/// sender returns without adding.
	/// </summary>
	private void tmAddCall_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode.Parent.Equals(mnChannels))
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			if (item == null)
			{
				return;
			}

			CallTypes callType;
			if (item.Equals(tmAddGp))
			{
				callType = CallTypes.Group;
			}
			else if (item.Equals(tmAddPrivate))
			{
				callType = CallTypes.Private;
			}
			else if (item.Equals(tmAddAll))
			{
				callType = CallTypes.All;
			}
			else if (item.Equals(tmAddDispatch))
			{
				callType = CallTypes.Dispatch;
			}
			else if (item.Equals(tmAddRepeater))
			{
				callType = CallTypes.Repeater;
			}
			else if (item.Equals(tmAddPC))
			{
				callType = CallTypes.PC;
			}
			else
			{
				return;
			}

			if (tvMainMenu.SelectedNode.Equals(mnAnalogChannels))
			{
				AddAnalogChannel(callType);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnDigitalChannels))
			{
				AddDigitalChannel(callType);
			}
		}
	}

	/// <summary>
	/// Only Private, Group and All produce an analog channel; any other call type leaves the
	/// channel null and ends at the failure message. The digital version below accepts all six
	/// types.
	/// </summary>
	private void AddAnalogChannel(CallTypes callType)
	{
		if (mProject.GetData().GetChannelData().HasAnalogRoom())
		{
			ChannelSetting channel = null;
			if (callType == CallTypes.Private || callType == CallTypes.Group || callType == CallTypes.All)
			{
				channel = mProject.GetData().GetChannelData().CreateSignal(SignalTypes.Analog, callType);
			}
			if (channel != null && mProject.GetData().GetChannelData().TryAddSignal(channel))
			{
				TreeNode node = CreateChannelNode(channel);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
		}
	}

	private void AddDigitalChannel(CallTypes callType)
	{
		if (mProject.GetData().GetChannelData().HasDigitalRoom())
		{
			ChannelSetting channel = null;
			if (callType == CallTypes.Private || callType == CallTypes.Group || callType == CallTypes.All
				|| callType == CallTypes.Dispatch || callType == CallTypes.Repeater || callType == CallTypes.PC)
			{
				channel = mProject.GetData().GetChannelData().CreateSignal(SignalTypes.Digital, callType);
			}
			if (channel != null && mProject.GetData().GetChannelData().TryAddSignal(channel))
			{
				TreeNode node = CreateChannelNode(channel);
				tvMainMenu.SelectedNode.Nodes.Add(node);
				tvMainMenu.SelectedNode.Expand();
				tvMainMenu.SelectedNode = node;
				return;
			}
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
		}
	}

	/// <summary>
	/// Adds a signal to the selected group node, with the Analog menu item setting Analog and any
	/// other sender setting Digital. It returns at once unless the selected node is a group under
	/// mnCallGroups.
	/// </summary>
	private void tmAddSignal_Click(object sender, EventArgs e)
	{
		ToolStripMenuItem item = sender as ToolStripMenuItem;
		if (item == null || tvMainMenu.SelectedNode.Parent == null || !tvMainMenu.SelectedNode.Parent.Equals(mnCallGroups))
		{
			return;
		}

		TreeNode grpNode = tvMainMenu.SelectedNode;
		CallGroup grp = mProject.GetData().GetCallGroups()[grpNode.Text];
		if (grp == null)
		{
			MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5651));
			return;
		}

		SignalItem signal = grp.GetSignals().CreateChildItem();
		if (item.Equals(tmAnalog))
		{
			signal.SetSignalType(SignalTypes.Analog);
		}
		else
		{
			signal.SetSignalType(SignalTypes.Digital);
		}

		if (signal != null && grp.GetSignals().Add(signal))
		{
			TreeNode node = CreateSignalNode(signal);
			grpNode.Nodes.Add(node);
			grpNode.Expand();
			tvMainMenu.SelectedNode = node;
			return;
		}
		MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5652));
	}

	/// <summary>
	/// Pastes only in Copy mode. The clipboard object is cloned again first, so repeated pastes add
	/// separate copies and the clipboard content stays unchanged. A pasted group gets its signal
	/// children through FillNode, and a pasted signal is added to the group node that is currently
	/// selected.
	/// </summary>
	private void Ctxt_Paste_Click(object sender, EventArgs e)
	{
		if (AppState.GetCurrent().GetClipboardData() is CallGroup)
		{
			CallGroup grp = AppState.GetCurrent().GetClipboardData() as CallGroup;
			if (grp != null)
			{
				grp = grp.Clone() as CallGroup;
			}

			if (AppState.GetCurrent().GetClipboardMode() == ClipboardMode.Copy && mProject.GetData().GetCallGroups().TryAddChannel(grp))
			{
				TreeNode node = new TreeNode(grp.GetName());
				node.ImageIndex = 9;
				node.SelectedImageIndex = 9;
				mnCallGroups.Nodes.Add(node);
				FillNode(node);
				tvMainMenu.SelectedNode = node;
				tvMainMenu.SelectedNode.Expand();
			}
		}
		else if (AppState.GetCurrent().GetClipboardData() is SignalItem)
		{
			TreeNode grpNode = tvMainMenu.SelectedNode;
			CallGroup grp = mProject.GetData().GetCallGroups()[grpNode.Text];
			if (grp != null)
			{
				SignalItem signal = AppState.GetCurrent().GetClipboardData() as SignalItem;
				if (signal != null)
				{
					signal = signal.Clone() as SignalItem;
				}

				if (AppState.GetCurrent().GetClipboardMode() == ClipboardMode.Copy && grp.GetSignals().Add(signal))
				{
					TreeNode node = CreateSignalNode(signal);
					grpNode.Nodes.Add(node);
					grpNode.Expand();
					tvMainMenu.SelectedNode = node;
				}
			}
		}
	}

	/// <summary>
	/// Stores a clone of the selected group or signal on the shared clipboard in Copy mode; the
	/// tree and data are not changed until Paste.
	/// </summary>
	private void Ctxt_Clone_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Equals(mnCallGroups))
		{
			AppState.GetCurrent().SetClipboard(ClipboardMode.Copy, mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Text].Clone());
			return;
		}

		if (tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent.Parent != null && tvMainMenu.SelectedNode.Parent.Parent.Equals(mnCallGroups))
		{
			AppState.GetCurrent().SetClipboard(ClipboardMode.Copy, mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Parent.Text].GetSignals().GetByName(tvMainMenu.SelectedNode.Text).Clone());
		}
	}

	/// <summary>
	/// Each branch finds the data item by the selected node's label and removes the item and its
	/// node only when the list keeps at least one entry. For example, with two channel options one
	/// can be deleted, and deleting the remaining one shows the localized message instead.
	/// </summary>
	private void tmDelete_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode == null || tvMainMenu.SelectedNode.Parent == null)
		{
			return;
		}

		if (tvMainMenu.SelectedNode.Parent.Equals(mnMdc))
		{
			MdcEntry entry = mProject.GetData().GetMdcData().FindEntry(tvMainMenu.SelectedNode.Text);
			if (entry != null)
			{
				if (mProject.GetData().GetMdcData().GetEntryCount() > 1)
				{
					mProject.GetData().GetMdcData().RemoveEntry(entry);
					tvMainMenu.SelectedNode.Remove();
				}
				else
				{
					MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Equals(mnProgramConfigs))
		{
			ProgramConfig config = mProject.GetData().GetMdcData().FindConfig(tvMainMenu.SelectedNode.Text);
			if (config != null)
			{
				if (mProject.GetData().GetMdcData().GetConfigCount() > 1)
				{
					mProject.GetData().GetMdcData().RemoveConfig(config);
					tvMainMenu.SelectedNode.Remove();
				}
				else
				{
					MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Equals(mnAnalogChannels) || tvMainMenu.SelectedNode.Parent.Equals(mnDigitalChannels))
		{
			ChannelSetting channel;
			if (tvMainMenu.SelectedNode.Parent.Equals(mnAnalogChannels))
			{
				channel = mProject.GetData().GetChannelData().FindByName(SignalTypes.Analog, tvMainMenu.SelectedNode.Text);
				if (channel != null)
				{
					if (mProject.GetData().GetChannelData().AnalogCount() > 1)
					{
						mProject.GetData().GetChannelData().RemoveSignal(channel);
						tvMainMenu.SelectedNode.Remove();
					}
					else
					{
						MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
					}
				}
			}
			else
			{
				channel = mProject.GetData().GetChannelData().FindByName(SignalTypes.Digital, tvMainMenu.SelectedNode.Text);
				if (channel != null)
				{
					if (mProject.GetData().GetChannelData().DigitalCount() > 1)
					{
						mProject.GetData().GetChannelData().RemoveSignal(channel);
						tvMainMenu.SelectedNode.Remove();
					}
					else
					{
						MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
					}
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Equals(mnChannelOptions))
		{
			ChannelOption option = mProject.GetData().GetChannelOptions().FindByName(tvMainMenu.SelectedNode.Text);
			if (option != null)
			{
				if (mProject.GetData().GetChannelOptions().Count > 1)
				{
					mProject.GetData().GetChannelOptions().RemoveItem(option);
					tvMainMenu.SelectedNode.Remove();
				}
				else
				{
					MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Equals(mnCallGroups))
		{
			TreeNode grpNode = tvMainMenu.SelectedNode;
			CallGroup grp = mProject.GetData().GetCallGroups()[grpNode.Text];
			if (grp != null)
			{
				// A group also has to be out of use before removal; otherwise the same message is
				// shown.
				if (mProject.GetData().GetCallGroups().Count > 1 && !mProject.GetData().GetCallGroups().IsInUse(grp))
				{
					mProject.GetData().GetCallGroups().RemoveChannel(grp);
					grpNode.Remove();
				}
				else
				{
					MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Parent != null && tvMainMenu.SelectedNode.Parent.Parent.Equals(mnCallGroups))
		{
			CallGroup grp = mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Parent.Text];
			if (grp != null)
			{
				TreeNode node = tvMainMenu.SelectedNode;
				SignalItem signal = grp.GetSignals().GetByName(node.Text);
				if (signal != null)
				{
					// A signal's removal is allowed or refused by the group collection for its
					// group, not by a count of signals.
					if (mProject.GetData().GetCallGroups().CanRemoveChannel(grp))
					{
						grp.GetSignals().Remove(signal);
						node.Remove();
					}
					else
					{
						MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
					}
				}
			}
		}
		else if (tvMainMenu.SelectedNode.Parent.Equals(mnItemRecords))
		{
			ItemRecord record = mProject.GetData().GetItemRecords().Find(tvMainMenu.SelectedNode.Text);
			if (record != null)
			{
				if (mProject.GetData().GetItemRecords().Count > 1)
				{
					mProject.GetData().GetItemRecords().Remove(record);
					tvMainMenu.SelectedNode.Remove();
				}
				else
				{
					MessageBox.Show(this, LocalizedStrings.FindTextByCode(5672));
				}
			}
		}
	}

	/// <summary>
	/// Turns on label editing only for item nodes in the editable lists and starts the edit.
	/// TreeView_Edit turns LabelEdit off again, so section nodes cannot be renamed by clicking.
	/// </summary>
	private void tmRename_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode == null || tvMainMenu.SelectedNode.Parent == null)
		{
			return;
		}

		TreeNode parent = tvMainMenu.SelectedNode.Parent;
		if (parent.Equals(mnMdc)
			|| parent.Equals(mnProgramConfigs)
			|| parent.Equals(mnAnalogChannels)
			|| parent.Equals(mnDigitalChannels)
			|| parent.Equals(mnChannelOptions)
			|| parent.Equals(mnCallGroups)
			|| (parent.Parent != null && parent.Parent.Equals(mnCallGroups))
			|| parent.Equals(mnItemRecords))
		{
			tvMainMenu.LabelEdit = true;
			if (!tvMainMenu.SelectedNode.IsEditing)
			{
				tvMainMenu.SelectedNode.BeginEdit();
			}
		}
	}

	/// <summary>
	/// Applies a finished label edit to the data. A null label (edit ended without a new text) only
	/// turns LabelEdit off. An empty label reopens the editor with a message. Labels longer than 16
	/// characters are cut to 16: for example, an 18-character label keeps its first 16, and if that
	/// equals the current text the edit is simply cancelled.
	/// </summary>
	private void TreeView_Edit(object sender, NodeLabelEditEventArgs e)
	{
		if (null != e.Label)
		{
			if (e.Label.Length <= 0)
			{
				e.CancelEdit = true;
				MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5658));
				e.Node.BeginEdit();
				return;
			}

			string newName = e.Label;
			if (newName.Length > 16)
			{
				newName = newName.Substring(0, 16);
				if (newName == e.Node.Text)
				{
					e.CancelEdit = true;
					return;
				}
			}

			if (e.Node != null && e.Node.Parent != null)
			{
				if (e.Node.Parent.Equals(mnMdc))
				{
					MdcEntry entry = mProject.GetData().GetMdcData().FindEntry(e.Node.Text);
					if (entry != null && entry.Name != newName)
					{
						if (!mProject.GetData().GetMdcData().ContainsEntryName(newName))
						{
							entry.Name = newName;
							e.Node.Text = newName;
							// The node text is set to the possibly truncated name and the edit is
							// then cancelled, so the tree does not overwrite it with the
							// untruncated label the user typed.
							e.CancelEdit = true;
						}
						else
						{
							// A duplicate name reopens the editor and returns early, leaving
							// LabelEdit on for the retry.
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Equals(mnProgramConfigs))
				{
					ProgramConfig config = mProject.GetData().GetMdcData().FindConfig(e.Node.Text);
					if (config != null && config.Name != newName)
					{
						if (!mProject.GetData().GetMdcData().ContainsConfigName(newName))
						{
							config.Name = newName;
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Parent != null && e.Node.Parent.Parent.Equals(mnChannels))
				{
					SignalTypes type;
					if (tvMainMenu.SelectedNode.Parent.Equals(mnAnalogChannels))
					{
						type = SignalTypes.Analog;
					}
					else
					{
						type = SignalTypes.Digital;
					}

					ChannelSetting channel = mProject.GetData().GetChannelData().FindByName(type, e.Node.Text);
					if (channel != null && channel.Name != newName)
					{
						if (!mProject.GetData().GetChannelData().HasName(type, newName))
						{
							channel.Name = newName;
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Equals(mnChannelOptions))
				{
					ChannelOption option = mProject.GetData().GetChannelOptions().FindByName(e.Node.Text);
					if (option != null && option.Name != newName)
					{
						// For channel options and item records the data object checks the name
						// itself and reports refusal through TrySetName.
						if (option.TrySetName(newName))
						{
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Equals(mnCallGroups))
				{
					CallGroup grp = mProject.GetData().GetCallGroups()[e.Node.Text];
					if (grp != null && grp.GetName() != newName)
					{
						// Group names must be unique within the group's owning collection, and
						// signal names within the signal's own list.
						if (!grp.GetOwner().ContainsName(newName))
						{
							grp.SetName(newName);
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Parent != null && e.Node.Parent.Parent.Equals(mnCallGroups))
				{
					SignalItem signal = mProject.GetData().GetCallGroups()[e.Node.Parent.Text].GetSignals().GetByName(e.Node.Text);
					if (signal != null && signal.GetName() != newName)
					{
						if (!signal.GetSignalList().ContainsName(newName))
						{
							signal.SetName(newName);
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
				else if (e.Node.Parent.Equals(mnItemRecords))
				{
					ItemRecord record = mProject.GetData().GetItemRecords().Find(e.Node.Text);
					if (record != null && record.Name != newName)
					{
						if (record.TrySetName(newName))
						{
							e.Node.Text = newName;
							e.CancelEdit = true;
						}
						else
						{
							ShowRenameError(e);
							return;
						}
					}
					else
					{
						e.CancelEdit = true;
					}
				}
			}
		}
		tvMainMenu.LabelEdit = false;
	}

	/// <summary>
	/// Cancels the edit, shows the duplicate-name message, and reopens editing on the same node;
	/// LabelEdit stays on because the caller returns before resetting it.
	/// </summary>
	private void ShowRenameError(NodeLabelEditEventArgs e)
	{
		e.CancelEdit = true;
		MessageHelper.Show(this, LocalizedStrings.FindTextByCode(5653));
		e.Node.BeginEdit();
	}

	/// <summary>
	/// Sorts the selected list in the data and then rebuilds its children with FillNode, so the
	/// tree order follows the data order. The channel-options node returns without changing
	/// anything.
	/// </summary>
	private void tmSort_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode != null)
		{
			if (tvMainMenu.SelectedNode.Equals(mnMdc))
			{
				mProject.GetData().GetMdcData().SortEntries();
				FillNode(mnMdc);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnProgramConfigs))
			{
				mProject.GetData().GetMdcData().SortConfigs();
				FillNode(mnProgramConfigs);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnChannelOptions))
			{
				return;
			}
			else if (tvMainMenu.SelectedNode.Equals(mnCallGroups))
			{
				mProject.GetData().GetCallGroups().SortChannels();
				// Refilling the call-groups node rebuilds every group node and, through recursion,
				// their signal nodes.
				FillNode(mnCallGroups);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnItemRecords))
			{
				mProject.GetData().GetItemRecords().Sort();
				FillNode(mnItemRecords);
			}
		}
	}

	/// <summary>
	/// Handles the analog and digital channel lists and single group nodes; for a group only that
	/// group's signals are sorted and refilled.
	/// </summary>
	private void tmSortByName_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode != null)
		{
			if (tvMainMenu.SelectedNode.Equals(mnAnalogChannels))
			{
				mProject.GetData().GetChannelData().SortByName(SignalTypes.Analog);
				FillNode(mnAnalogChannels);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnDigitalChannels))
			{
				mProject.GetData().GetChannelData().SortByName(SignalTypes.Digital);
				FillNode(mnDigitalChannels);
			}
			else if (tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent == mnCallGroups)
			{
				CallGroup grp = mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Text];
				if (grp != null)
				{
					grp.GetSignals().SortByName();
					FillNode(tvMainMenu.SelectedNode);
				}
			}
		}
	}

	/// <summary>
	/// Sorting by number applies only to the signals of one group node.
	/// </summary>
	private void tmSortByNumber_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode != null && tvMainMenu.SelectedNode.Parent != null && tvMainMenu.SelectedNode.Parent == mnCallGroups)
		{
			CallGroup grp = mProject.GetData().GetCallGroups()[tvMainMenu.SelectedNode.Text];
			if (grp != null)
			{
				grp.GetSignals().SortByNumber();
				FillNode(tvMainMenu.SelectedNode);
			}
		}
	}

	private void tmSortByCallType_Click(object sender, EventArgs e)
	{
		if (tvMainMenu.SelectedNode != null)
		{
			if (tvMainMenu.SelectedNode.Equals(mnAnalogChannels))
			{
				mProject.GetData().GetChannelData().SortByCallType(SignalTypes.Analog);
				FillNode(mnAnalogChannels);
			}
			else if (tvMainMenu.SelectedNode.Equals(mnDigitalChannels))
			{
				mProject.GetData().GetChannelData().SortByCallType(SignalTypes.Digital);
				FillNode(mnDigitalChannels);
			}
		}
	}

	private string GetSavedState()
	{
		return mSavedState;
	}

	private void SetSavedState(string state)
	{
		mSavedState = state;
	}

	/// <summary>
	/// Stores the serialized project as a hex string, so IsChanged can detect changes with a plain
	/// string comparison.
	/// </summary>
	private void TakeSnapshot()
	{
		if (mProject != null)
		{
			SetSavedState(ByteConverter.ToHexString(ProjectImporter.Serialize(mProject)));
		}
	}

	/// <summary>
	/// Returns false while no snapshot is stored or no project is set. Otherwise it serializes the
	/// whole project again and compares the hex text with the snapshot, so any difference in the
	/// serialized bytes counts as a change.
	/// </summary>
	private bool IsChanged()
	{
		if (string.IsNullOrEmpty(GetSavedState()))
		{
			return false;
		}
		if (mProject == null)
		{
			return false;
		}
		return !GetSavedState().Equals(ByteConverter.ToHexString(ProjectImporter.Serialize(mProject)));
	}

	/// <summary>
	/// AfterSelect is attached here rather than in InitializeComponent, so panel switching starts
	/// only after the first load. The project data's Changed notice refreshes the snapshot, and its
	/// Reloaded notice refills the tree.
	/// </summary>
	private void BindMessages()
	{
		tvMainMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(TreeView_AfterSelect);
		if (mProject != null)
		{
			mProject.GetData().AddChangedHandler(new MethodInvoker(RefreshProjectView));
			mProject.GetData().AddReloadedHandler(new MethodInvoker(ReloadProjectView));
		}
	}

	private void UnbindMessages()
	{
		tvMainMenu.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(TreeView_AfterSelect);
		if (mProject != null)
		{
			// A new delegate built from the same instance method compares equal to the one added
			// in BindMessages, so this removes that handler as long as the project data's remove
			// uses standard delegate equality.
			mProject.GetData().RemoveChangedHandler(new MethodInvoker(RefreshProjectView));
			mProject.GetData().RemoveReloadedHandler(new MethodInvoker(ReloadProjectView));
		}
	}

	/// <summary>
	/// Runs on the UI thread (re-invoking itself from other threads) and does nothing before the
	/// handle exists. It moves focus to the tree and takes a new snapshot, so the current data
	/// becomes the baseline for the close prompt.
	/// </summary>
	public void RefreshProjectView()
	{
		if (this.InvokeRequired)
		{
			MethodInvoker mi = new MethodInvoker(RefreshProjectView);
			this.Invoke(mi);
			return;
		}

		if (this.IsHandleCreated == false)
		{
			return;
		}

		scMain.ActiveControl = tvMainMenu;
		TakeSnapshot();
	}

	/// <summary>
	/// Refills the list nodes and reselects the root. UpdateTvMainMenu is not called, so the set of
	/// section nodes stays as it was built on Load.
	/// </summary>
	private void ReloadProjectView()
	{
		if (this.InvokeRequired)
		{
			MethodInvoker mi = new MethodInvoker(ReloadProjectView);
			this.Invoke(mi);
			return;
		}

		if (this.IsHandleCreated == false)
		{
			return;
		}

		scMain.ActiveControl = tvMainMenu;
		LoadTvMainMenu();
	}

	/// <summary>
	/// Finds the group node whose label equals the panel's group name and selects it, which raises
	/// AfterSelect and shows that group's panel.
	/// </summary>
	private void EventPanel_GroupSelected(object sender, ItemEventArgs e)
	{
		if (e.GetGroup() != null)
		{
			foreach (TreeNode node in mnCallGroups.Nodes)
			{
				if (node.Text == e.GetGroup().GetName())
				{
					tvMainMenu.SelectedNode = node;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Selects the signal node matching the panel's signal. The outer loop stops after the first
	/// group node with a matching name, whether or not the signal node was found there.
	/// </summary>
	private void HostPanel_SignalSelected(object sender, SettingsChangedEventArgs e)
	{
		if (e.GetSignal() != null && e.GetSignal().GetGroup() != null)
		{
			foreach (TreeNode grpNode in mnCallGroups.Nodes)
			{
				if (grpNode.Text != e.GetSignal().GetGroup().GetName())
				{
					continue;
				}

				foreach (TreeNode node in grpNode.Nodes)
				{
					if (node.Text == e.GetSignal().GetName())
					{
						tvMainMenu.SelectedNode = node;
						break;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Refills the signal children of the group named in the event, so added or removed signals
	/// show up in the tree.
	/// </summary>
	private void HostPanel_GroupChanged(object sender, SettingsChangedEventArgs e)
	{
		if (e.GetSignal() != null && e.GetSignal().GetGroup() != null)
		{
			foreach (TreeNode grpNode in mnCallGroups.Nodes)
			{
				if (grpNode.Text == e.GetSignal().GetGroup().GetName())
				{
					FillNode(grpNode);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same refill as the group-changed handler, but the group is taken from the sending panel
	/// instead of from the event arguments.
	/// </summary>
	private void HostPanel_GroupRefresh(object sender, SettingsChangedEventArgs e)
	{
		HostPanel panel = sender as HostPanel;
		if (panel != null && panel.GetGroup() != null)
		{
			foreach (TreeNode grpNode in mnCallGroups.Nodes)
			{
				if (grpNode.Text == panel.GetGroup().GetName())
				{
					FillNode(grpNode);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Finds the tree node for the edited signal through its group name and its signal name, then
	/// resets its tooltip to match the signal's current type. The mapping has to stay the same as
	/// in CreateSignalNode. It returns without change when the group or signal node is not found.
	/// </summary>
	private void SignalConfig_Changed(object sender, SettingsChangedEventArgs e)
	{
		SignalConfigControl control = sender as SignalConfigControl;
		if (control == null || control.GetSignal() == null)
		{
			return;
		}

		SignalItem signal = control.GetSignal();
		CallGroup grp = signal.GetGroup();
		TreeNode node_Parent = null;
		TreeNode tvNode = null;

		foreach (TreeNode node in mnCallGroups.Nodes)
		{
			if (grp.GetName() == node.Text)
			{
				node_Parent = node;
				break;
			}
		}

		if (node_Parent == null)
		{
			return;
		}

		foreach (TreeNode node in node_Parent.Nodes)
		{
			if (signal.GetName() == node.Text)
			{
				tvNode = node;
				break;
			}
		}

		if (tvNode != null)
		{
			if (signal.GetSignalType() == SignalTypes.Analog)
			{
				tvNode.ToolTipText = LocalizedStrings.FindTextByCode(1323);
			}
			else if (signal.GetSignalType() == SignalTypes.Digital)
			{
				tvNode.ToolTipText = LocalizedStrings.FindTextByCode(1322);
			}
			else if (signal.GetSignalType() == SignalTypes.DigitalCompAnalog)
			{
				tvNode.ToolTipText = LocalizedStrings.FindTextByCode(1324);
			}
			else if (signal.GetSignalType() == SignalTypes.AnalogCompDigital)
			{
				tvNode.ToolTipText = LocalizedStrings.FindTextByCode(1325);
			}
		}
	}

	/// <summary>
	/// Disposes the designer's component container, which owns the context menu and image list,
	/// before the base form disposes its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the designer layout: a left tree and a right split container whose upper pane
	/// receives the panels and whose lower pane holds a read-only output box. The context-menu
	/// order is New, Clone, Paste, separator, Delete, Rename, separator, Sort, which matches the
	/// three groups CxtMenu_Opening uses for separators. Only the label-edit and mouse-click tree
	/// events are wired here; AfterSelect is added later in BindMessages.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectEditorForm));
		this.scMain = new System.Windows.Forms.SplitContainer();
		this.tvMainMenu = new System.Windows.Forms.TreeView();
		this.cmTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.tmNew = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddGp = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddPrivate = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddAll = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddRepeater = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddDispatch = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddPC = new System.Windows.Forms.ToolStripMenuItem();
		this.tmDigital = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAnalog = new System.Windows.Forms.ToolStripMenuItem();
		this.tmClone = new System.Windows.Forms.ToolStripMenuItem();
		this.tmPaste = new System.Windows.Forms.ToolStripMenuItem();
		this.tmAddSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.tmDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.tmRename = new System.Windows.Forms.ToolStripMenuItem();
		this.tmDcSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.tmSort = new System.Windows.Forms.ToolStripMenuItem();
		this.tmSortByName = new System.Windows.Forms.ToolStripMenuItem();
		this.tmSortByNumber = new System.Windows.Forms.ToolStripMenuItem();
		this.tmSortByCallType = new System.Windows.Forms.ToolStripMenuItem();
		this.tvIcon = new System.Windows.Forms.ImageList(this.components);
		this.scEditor = new System.Windows.Forms.SplitContainer();
		this.rbOutput = new System.Windows.Forms.RichTextBox();
		((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
		this.scMain.Panel1.SuspendLayout();
		this.scMain.Panel2.SuspendLayout();
		this.scMain.SuspendLayout();
		this.cmTreeView.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.scEditor)).BeginInit();
		this.scEditor.Panel2.SuspendLayout();
		this.scEditor.SuspendLayout();
		this.SuspendLayout();
		// 
		// scMain
		// 
		this.scMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.scMain.Location = new System.Drawing.Point(0, 0);
		this.scMain.Name = StringDecoder.GetString(1914247572);
		// 
		// scMain.Panel1
		// 
		this.scMain.Panel1.Controls.Add(this.tvMainMenu);
		// 
		// scMain.Panel2
		// 
		this.scMain.Panel2.Controls.Add(this.scEditor);
		this.scMain.Size = new System.Drawing.Size(950, 546);
		this.scMain.SplitterDistance = 206;
		this.scMain.TabIndex = 0;
		// 
		// tvMainMenu
		// 
		this.tvMainMenu.AllowDrop = true;
		this.tvMainMenu.ContextMenuStrip = this.cmTreeView;
		this.tvMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tvMainMenu.Font = new System.Drawing.Font(StringDecoder.GetString(1914265347), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.tvMainMenu.HideSelection = false;
		this.tvMainMenu.ImageIndex = 0;
		this.tvMainMenu.ImageList = this.tvIcon;
		this.tvMainMenu.ItemHeight = 18;
		this.tvMainMenu.Location = new System.Drawing.Point(0, 0);
		this.tvMainMenu.Name = StringDecoder.GetString(1914247554);
		this.tvMainMenu.SelectedImageIndex = 0;
		this.tvMainMenu.ShowNodeToolTips = true;
		this.tvMainMenu.Size = new System.Drawing.Size(202, 542);
		this.tvMainMenu.TabIndex = 0;
		this.tvMainMenu.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_Edit);
		this.tvMainMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_Click);
		// 
		// cmTreeView
		// 
		this.cmTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.tmNew,
		this.tmClone,
		this.tmPaste,
		this.tmAddSeparator,
		this.tmDelete,
		this.tmRename,
		this.tmDcSeparator,
		this.tmSort});
		this.cmTreeView.Name = StringDecoder.GetString(1914247601);
		this.cmTreeView.Size = new System.Drawing.Size(133, 148);
		this.cmTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.CxtMenu_Opening);
		// 
		// tmNew
		// 
		this.tmNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.tmAddGp,
		this.tmAddPrivate,
		this.tmAddAll,
		this.tmAddRepeater,
		this.tmAddDispatch,
		this.tmAddPC,
		this.tmDigital,
		this.tmAnalog});
		this.tmNew.Name = StringDecoder.GetString(1914247584);
		this.tmNew.Size = new System.Drawing.Size(132, 22);
		this.tmNew.Text = StringDecoder.GetString(1914247510);
		this.tmNew.Click += new System.EventHandler(this.tmNew_Click);
		// 
		// tmAddGp
		// 
		this.tmAddGp.Name = StringDecoder.GetString(1914247489);
		this.tmAddGp.Size = new System.Drawing.Size(141, 22);
		this.tmAddGp.Text = StringDecoder.GetString(1914247544);
		this.tmAddGp.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmAddPrivate
		// 
		this.tmAddPrivate.Name = StringDecoder.GetString(1914247531);
		this.tmAddPrivate.Size = new System.Drawing.Size(141, 22);
		this.tmAddPrivate.Text = StringDecoder.GetString(1914247436);
		this.tmAddPrivate.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmAddAll
		// 
		this.tmAddAll.Name = StringDecoder.GetString(1914247487);
		this.tmAddAll.Size = new System.Drawing.Size(141, 22);
		this.tmAddAll.Text = StringDecoder.GetString(1914248916);
		this.tmAddAll.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmAddRepeater
		// 
		this.tmAddRepeater.Name = StringDecoder.GetString(1914248903);
		this.tmAddRepeater.Size = new System.Drawing.Size(141, 22);
		this.tmAddRepeater.Text = StringDecoder.GetString(1914248953);
		this.tmAddRepeater.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmAddDispatch
		// 
		this.tmAddDispatch.Name = StringDecoder.GetString(1914248848);
		this.tmAddDispatch.Size = new System.Drawing.Size(141, 22);
		this.tmAddDispatch.Text = StringDecoder.GetString(1914248842);
		this.tmAddDispatch.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmAddPC
		// 
		this.tmAddPC.Name = StringDecoder.GetString(1914248865);
		this.tmAddPC.Size = new System.Drawing.Size(141, 22);
		this.tmAddPC.Text = StringDecoder.GetString(1914248797);
		this.tmAddPC.Click += new System.EventHandler(this.tmAddCall_Click);
		// 
		// tmDigital
		// 
		this.tmDigital.Name = StringDecoder.GetString(1914248822);
		this.tmDigital.Size = new System.Drawing.Size(141, 22);
		this.tmDigital.Text = StringDecoder.GetString(1914248813);
		this.tmDigital.Click += new System.EventHandler(this.tmAddSignal_Click);
		// 
		// tmAnalog
		// 
		this.tmAnalog.Name = StringDecoder.GetString(1914248708);
		this.tmAnalog.Size = new System.Drawing.Size(141, 22);
		this.tmAnalog.Text = StringDecoder.GetString(1914248754);
		this.tmAnalog.Click += new System.EventHandler(this.tmAddSignal_Click);
		// 
		// tmClone
		// 
		this.tmClone.Name = StringDecoder.GetString(1914248745);
		this.tmClone.Size = new System.Drawing.Size(132, 22);
		this.tmClone.Text = StringDecoder.GetString(1914249176);
		this.tmClone.Click += new System.EventHandler(this.Ctxt_Clone_Click);
		// 
		// tmPaste
		// 
		this.tmPaste.Name = StringDecoder.GetString(1914249163);
		this.tmPaste.Size = new System.Drawing.Size(132, 22);
		this.tmPaste.Text = StringDecoder.GetString(1914249211);
		this.tmPaste.Click += new System.EventHandler(this.Ctxt_Paste_Click);
		// 
		// tmAddSeparator
		// 
		this.tmAddSeparator.Name = StringDecoder.GetString(1914249110);
		this.tmAddSeparator.Size = new System.Drawing.Size(129, 6);
		// 
		// tmDelete
		// 
		this.tmDelete.Name = StringDecoder.GetString(1914249096);
		this.tmDelete.Size = new System.Drawing.Size(132, 22);
		this.tmDelete.Text = StringDecoder.GetString(1914249145);
		this.tmDelete.Click += new System.EventHandler(this.tmDelete_Click);
		// 
		// tmRename
		// 
		this.tmRename.Name = StringDecoder.GetString(1914249044);
		this.tmRename.Size = new System.Drawing.Size(132, 22);
		this.tmRename.Text = StringDecoder.GetString(1914249029);
		this.tmRename.Click += new System.EventHandler(this.tmRename_Click);
		// 
		// tmDcSeparator
		// 
		this.tmDcSeparator.Name = StringDecoder.GetString(1914249074);
		this.tmDcSeparator.Size = new System.Drawing.Size(129, 6);
		// 
		// tmSort
		// 
		this.tmSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.tmSortByName,
		this.tmSortByNumber,
		this.tmSortByCallType});
		this.tmSort.Name = StringDecoder.GetString(1914248980);
		this.tmSort.Size = new System.Drawing.Size(132, 22);
		this.tmSort.Text = StringDecoder.GetString(1914248987);
		this.tmSort.Click += new System.EventHandler(this.tmSort_Click);
		// 
		// tmSortByName
		// 
		this.tmSortByName.Name = StringDecoder.GetString(1914248974);
		this.tmSortByName.Size = new System.Drawing.Size(130, 22);
		this.tmSortByName.Text = StringDecoder.GetString(1914249019);
		this.tmSortByName.Click += new System.EventHandler(this.tmSortByName_Click);
		// 
		// tmSortByNumber
		// 
		this.tmSortByNumber.Name = StringDecoder.GetString(1914248400);
		this.tmSortByNumber.Size = new System.Drawing.Size(130, 22);
		this.tmSortByNumber.Text = StringDecoder.GetString(1914248392);
		this.tmSortByNumber.Click += new System.EventHandler(this.tmSortByNumber_Click);
		// 
		// tmSortByCallType
		// 
		this.tmSortByCallType.Name = StringDecoder.GetString(1914248421);
		this.tmSortByCallType.Size = new System.Drawing.Size(130, 22);
		this.tmSortByCallType.Text = StringDecoder.GetString(1914248338);
		this.tmSortByCallType.Click += new System.EventHandler(this.tmSortByCallType_Click);
		// 
		// tvIcon
		// 
		this.tvIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringDecoder.GetString(1914248335))));
		this.tvIcon.TransparentColor = System.Drawing.Color.Transparent;
		this.tvIcon.Images.SetKeyName(0, StringDecoder.GetString(1914248364));
		this.tvIcon.Images.SetKeyName(1, StringDecoder.GetString(1914248285));
		this.tvIcon.Images.SetKeyName(2, StringDecoder.GetString(1914248267));
		this.tvIcon.Images.SetKeyName(3, StringDecoder.GetString(1914248314));
		this.tvIcon.Images.SetKeyName(4, StringDecoder.GetString(1914248297));
		this.tvIcon.Images.SetKeyName(5, StringDecoder.GetString(1914248217));
		this.tvIcon.Images.SetKeyName(6, StringDecoder.GetString(1914248207));
		this.tvIcon.Images.SetKeyName(7, StringDecoder.GetString(1914248252));
		this.tvIcon.Images.SetKeyName(8, StringDecoder.GetString(1914248225));
		this.tvIcon.Images.SetKeyName(9, StringDecoder.GetString(1914248662));
		this.tvIcon.Images.SetKeyName(10, StringDecoder.GetString(1914248645));
		this.tvIcon.Images.SetKeyName(11, StringDecoder.GetString(1914248695));
		this.tvIcon.Images.SetKeyName(12, StringDecoder.GetString(1914248672));
		// 
		// scEditor
		// 
		this.scEditor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.scEditor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.scEditor.Location = new System.Drawing.Point(0, 0);
		this.scEditor.Name = StringDecoder.GetString(1914248594);
		this.scEditor.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// scEditor.Panel2
		// 
		this.scEditor.Panel2.Controls.Add(this.rbOutput);
		this.scEditor.Size = new System.Drawing.Size(740, 546);
		this.scEditor.SplitterDistance = 398;
		this.scEditor.TabIndex = 0;
		// 
		// rbOutput
		// 
		this.rbOutput.BackColor = System.Drawing.SystemColors.Info;
		this.rbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rbOutput.Location = new System.Drawing.Point(0, 0);
		this.rbOutput.Name = StringDecoder.GetString(1914248584);
		this.rbOutput.ReadOnly = true;
		this.rbOutput.Size = new System.Drawing.Size(736, 140);
		this.rbOutput.TabIndex = 0;
		this.rbOutput.Text = "";
		// 
		// ProjectEditorForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(950, 546);
		this.Controls.Add(this.scMain);
		this.DoubleBuffered = true;
		this.Name = StringDecoder.GetString(1914248638);
		this.Text = StringDecoder.GetString(1914248638);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Editor_FormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Editor_FormClosed);
		this.Load += new System.EventHandler(this.Editor_Load);
		this.scMain.Panel1.ResumeLayout(false);
		this.scMain.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
		this.scMain.ResumeLayout(false);
		this.cmTreeView.ResumeLayout(false);
		this.scEditor.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.scEditor)).EndInit();
		this.scEditor.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
