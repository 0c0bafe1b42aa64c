/*
 * The configuration window of the product family on SELBERO.BaseUI's FDT container: a header with the device's
 * name, family caption and pictures, a navigation tree whose items open pages, the buttons extended
 * functions, upload and download under it, an always visible online area and the page area.
 * A derived container names the variables, fills the tree (also late, from an observer callback)
 * and creates the pages on request (GetControl); the container adds, initialises and shows them.
 * Tree items covering parameters are marked while any of them is still to be written to the device,
 * and a failed validation reported in the last-validation-fail variable is shown as error message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.Container;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Display;

namespace SELBERO.PF.BaseUi.UI.Container
{
	/// <summary>
	/// Configuration container with header, navigation tree, online area and page area.
	/// </summary>
	public class ctrlBaseContainerWithTree : FDTBaseContainerControl
	{
		#region Constants
		/// <summary>
		/// Variables of the device picture and of the IO-Link logo shown in the header (file names).
		/// </summary>
		private const string CVAR_PICTURE_DEVICE = "PictureDeviceLogo";
		private const string CVAR_PICTURE_IOLINK = "PictureSubManufacturerLogo";

		/// <summary>
		/// Colour of tree items with values still to be written (as SELBERO.BaseUI's values).
		/// </summary>
		private static readonly Color CCOLOR_TOBEWRITTEN = Color.Blue;
		#endregion

		#region Private members
		/// <summary>
		/// What a tree item opens and covers.
		/// </summary>
		private class TreeItem
		{
			public string Item;
			public string Display;
			public string[] Variables;
		}

		private Panel m_PanelMain;
		private Panel m_PanelHeader;
		private Panel m_PanelLeft;
		private Panel m_PanelButtons;
		private Panel m_PanelOnline;
		private Panel m_PanelPages;
		private TreeView m_Tree;
		private BaseLabel m_lblDeviceName;
		private BaseLabel m_lblDeviceFamily;
		private BasePictureBox m_picDevice;
		private BasePictureBox m_picIoLink;
		private BaseButton m_btExtendedFunctions;
		private BaseButton m_btUpload;
		private BaseButton m_btDownload;

		private readonly string m_ValidationFailVariable;
		private string m_ValidationFailValue = null;
		private int m_ValidationFailId = -1;

		private readonly Dictionary<string, ctrlBaseDisplayControl> m_Pages = new Dictionary<string, ctrlBaseDisplayControl>();
		private ctrlBaseDisplayControl m_ActivePage = null;
		private TreeNode m_LastGroup = null;
		private bool m_Selecting = false;
		private bool m_Initialised = false;

		private readonly Dictionary<int, TreeNode> m_LabelIds = new Dictionary<int, TreeNode>();
		private readonly Dictionary<int, string> m_VariableIds = new Dictionary<int, string>();
		private readonly Dictionary<string, bool> m_ToBeWritten = new Dictionary<string, bool>();
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		#endregion

		#region Constructor/destructor
		/// <summary>
		/// Creates the container.
		/// </summary>
		/// <param name="lastValidationFailVariable">Variable in which the business object reports the last
		/// validation as "variable:+" or "variable:message".</param>
		public ctrlBaseContainerWithTree(string lastValidationFailVariable) : base(false, true)
		{
			m_ValidationFailVariable = lastValidationFailVariable ?? "";
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate), new OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}
			}
			m_ObserverCallbackHelper = null;
			m_ActivePage = null;
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_PanelMain = new System.Windows.Forms.Panel();
			this.m_PanelHeader = new System.Windows.Forms.Panel();
			this.m_PanelLeft = new System.Windows.Forms.Panel();
			this.m_PanelButtons = new System.Windows.Forms.Panel();
			this.m_PanelOnline = new System.Windows.Forms.Panel();
			this.m_PanelPages = new System.Windows.Forms.Panel();
			this.m_Tree = new System.Windows.Forms.TreeView();
			this.m_lblDeviceName = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.m_lblDeviceFamily = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.m_picDevice = new SELBERO.BaseUI.GenericControl.BasePictureBox();
			this.m_picIoLink = new SELBERO.BaseUI.GenericControl.BasePictureBox();
			this.m_btExtendedFunctions = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.m_btUpload = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.m_btDownload = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.m_PanelMain.SuspendLayout();
			this.m_PanelHeader.SuspendLayout();
			this.m_PanelLeft.SuspendLayout();
			this.m_PanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_picDevice
			// 
			this.m_picDevice.Location = new System.Drawing.Point(8, 8);
			this.m_picDevice.Name = "picDevice";
			this.m_picDevice.Size = new System.Drawing.Size(48, 48);
			this.m_picDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.m_picDevice.VariableName = CVAR_PICTURE_DEVICE;
			// 
			// m_lblDeviceName
			// 
			this.m_lblDeviceName.AutoSize = true;
			this.m_lblDeviceName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblDeviceName.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.m_lblDeviceName.Location = new System.Drawing.Point(64, 8);
			this.m_lblDeviceName.Name = "lblDeviceName";
			// 
			// m_lblDeviceFamily
			// 
			this.m_lblDeviceFamily.AutoSize = true;
			this.m_lblDeviceFamily.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblDeviceFamily.Location = new System.Drawing.Point(66, 38);
			this.m_lblDeviceFamily.Name = "lblDeviceFamily";
			// 
			// m_picIoLink
			// 
			this.m_picIoLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_picIoLink.Location = new System.Drawing.Point(468, 8);
			this.m_picIoLink.Name = "picIoLink";
			this.m_picIoLink.Size = new System.Drawing.Size(48, 48);
			this.m_picIoLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.m_picIoLink.VariableName = CVAR_PICTURE_IOLINK;
			// 
			// m_PanelHeader
			// 
			this.m_PanelHeader.Controls.Add(this.m_picDevice);
			this.m_PanelHeader.Controls.Add(this.m_lblDeviceName);
			this.m_PanelHeader.Controls.Add(this.m_lblDeviceFamily);
			this.m_PanelHeader.Controls.Add(this.m_picIoLink);
			this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelHeader.Name = "panelHeader";
			this.m_PanelHeader.Size = new System.Drawing.Size(524, 64);
			// 
			// m_Tree
			// 
			this.m_Tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_Tree.HideSelection = false;
			this.m_Tree.Name = "treeDisplays";
			this.m_Tree.TabIndex = 0;
			this.m_Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
			// 
			// m_btExtendedFunctions, m_btUpload, m_btDownload
			// 
			this.m_btExtendedFunctions.OnlyLabelObserver = true;
			this.m_btExtendedFunctions.Click += new System.EventHandler(this.OnExtendedFunctionsClick);
			this.m_btDownload.Click += new System.EventHandler(this.OnDownloadClick);
			int top = 4;
			foreach (BaseButton button in new BaseButton[] { this.m_btExtendedFunctions, this.m_btUpload, this.m_btDownload })
			{
				button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
				button.Location = new System.Drawing.Point(4, top);
				button.Size = new System.Drawing.Size(160, 26);
				button.TabIndex = top;
				button.UseVisualStyleBackColor = true;
				this.m_PanelButtons.Controls.Add(button);
				top += 30;
			}
			// 
			// m_PanelButtons
			// 
			this.m_PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelButtons.Name = "panelButtons";
			this.m_PanelButtons.Size = new System.Drawing.Size(168, 96);
			// 
			// m_PanelLeft
			// 
			this.m_PanelLeft.Controls.Add(this.m_Tree);
			this.m_PanelLeft.Controls.Add(this.m_PanelButtons);
			this.m_PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_PanelLeft.Name = "panelTree";
			this.m_PanelLeft.Size = new System.Drawing.Size(168, 312);
			// 
			// m_PanelOnline
			// 
			this.m_PanelOnline.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelOnline.Name = "panelOnline";
			this.m_PanelOnline.Size = new System.Drawing.Size(356, 72);
			this.m_PanelOnline.Visible = false;
			// 
			// m_PanelPages
			// 
			this.m_PanelPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelPages.Name = "panelPages";
			// 
			// m_PanelMain (docked in reverse order of adding: header, tree, online area, pages)
			// 
			this.m_PanelMain.Controls.Add(this.m_PanelPages);
			this.m_PanelMain.Controls.Add(this.m_PanelOnline);
			this.m_PanelMain.Controls.Add(this.m_PanelLeft);
			this.m_PanelMain.Controls.Add(this.m_PanelHeader);
			this.m_PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelMain.Name = "panelMain";
			// 
			// ctrlBaseContainerWithTree (the main panel fills what the status bar leaves)
			// 
			this.Controls.Add(this.m_PanelMain);
			this.m_PanelMain.BringToFront();
			this.Name = "ctrlBaseContainerWithTree";
			this.m_PanelButtons.ResumeLayout(false);
			this.m_PanelLeft.ResumeLayout(false);
			this.m_PanelHeader.ResumeLayout(false);
			this.m_PanelHeader.PerformLayout();
			this.m_PanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Setup by the derived container
		/// <summary>
		/// Sets the header's variables: the device name shown as value and the family shown as label text.
		/// </summary>
		/// <param name="valueVariable">Variable whose value is the device name.</param>
		/// <param name="labelVariable">Label whose text is the family caption.</param>
		public void SetHeaderVariables(string valueVariable, string labelVariable)
		{
			m_lblDeviceName.VariableName = valueVariable;
			m_lblDeviceFamily.VariableName = labelVariable;
		}

		/// <summary>
		/// Sets the variables of the buttons under the tree; each button shows the text of its variable.
		/// </summary>
		/// <param name="extendedFunctionsMenu">Menu of the extended functions page (GetExtendedFunctionsControl).</param>
		/// <param name="uploadButton">Button variable that uploads the device's values.</param>
		/// <param name="downloadButton">Button variable that downloads the values to the device.</param>
		public void SetTreeButttonVariables(string extendedFunctionsMenu, string uploadButton, string downloadButton)
		{
			m_btExtendedFunctions.VariableName = extendedFunctionsMenu;
			m_btUpload.VariableName = uploadButton;
			m_btDownload.VariableName = downloadButton;
		}

		/// <summary>
		/// Shows a page in the always visible online area (null: no online area).
		/// </summary>
		/// <param name="display">The online page, at its designed height.</param>
		public void SetOnlineViewDisplay(BaseDisplayControl display)
		{
			m_PanelOnline.Controls.Clear();
			m_PanelOnline.Visible = display != null;
			if (display != null)
			{
				m_PanelOnline.Height = display.Height;
				display.Dock = DockStyle.Fill;
				display.Visible = true;
				m_PanelOnline.Controls.Add(display);
			}
		}

		/// <summary>
		/// Adds a tree item that opens the page of its own name and covers no variables.
		/// </summary>
		/// <param name="item">Menu name of the item and its page.</param>
		/// <param name="level">0 for a group, 1 for an item of the last group.</param>
		public void AddTreeItem(string item, int level)
		{
			AddTreeItem(item, level, item);
		}

		/// <summary>
		/// Adds a tree item; its text is the label text of item.
		/// </summary>
		/// <param name="item">Label or menu name whose text the item shows.</param>
		/// <param name="level">0 for a group, 1 for an item of the last group.</param>
		/// <param name="display">Page opened when the item is selected.</param>
		/// <param name="variables">Variables the item covers; it is marked while any of them is to be written.</param>
		public void AddTreeItem(string item, int level, string display, params string[] variables)
		{
			TreeNode node = new TreeNode(item);
			node.Tag = new TreeItem { Item = item, Display = display, Variables = variables ?? new string[0] };
			if (level == 0 || m_LastGroup == null)
			{
				m_Tree.Nodes.Add(node);
				m_LastGroup = node;
			}
			else
			{
				m_LastGroup.Nodes.Add(node);
				m_LastGroup.Expand();
			}
			if (m_Initialised)
			{
				ObserveNode(node);
			}
		}
		#endregion

		#region Pages
		/// <summary>
		/// Creates the page of a display name; null for groups and unknown names. The container adds,
		/// initialises and keeps each page it gets.
		/// </summary>
		/// <param name="displayname">Display name of the page.</param>
		protected virtual ctrlBaseDisplayControl GetControl(string displayname)
		{
			return null;
		}

		/// <summary>
		/// Creates the extended functions page; asked once, when it is first shown.
		/// </summary>
		protected virtual ctrlBaseDisplayExtendedFunctions GetExtendedFunctionsControl()
		{
			return null;
		}

		/// <summary>
		/// Shows the page of a display name (created through GetControl on its first request) in the page
		/// area and selects its tree item. The page left writes the values it holds, if it was made so.
		/// </summary>
		/// <param name="displayname">Display name (tree item's page or the extended functions menu).</param>
		/// <returns>False if there is no such page.</returns>
		public override bool ShowDisplay(string displayname)
		{
			ctrlBaseDisplayControl page = GetPage(displayname);
			if (page == null)
			{
				return false;
			}
			if (m_ActivePage != null && m_ActivePage != page)
			{
				m_ActivePage.PrepareSetInvisible();
			}
			m_ActivePage = page;
			foreach (Control ctrl in m_PanelPages.Controls)
			{
				ctrl.Visible = (ctrl == page);
			}
			SelectNode(displayname);
			return base.ShowDisplay(displayname);
		}

		/// <summary>
		/// Handler of the pages' OnChanged: the items of a page holding changed values are shown bold.
		/// </summary>
		/// <param name="source">The page.</param>
		/// <param name="changeflag">True while the page holds values not written yet.</param>
		public void OnDisplayChanged(object source, bool changeflag)
		{
			foreach (KeyValuePair<string, ctrlBaseDisplayControl> page in m_Pages)
			{
				if (page.Value == source)
				{
					foreach (TreeNode node in AllNodes(m_Tree.Nodes))
					{
						if (((TreeItem)node.Tag).Display == page.Key)
						{
							node.NodeFont = changeflag ? new Font(m_Tree.Font, FontStyle.Bold) : null;
						}
					}
				}
			}
		}

		private ctrlBaseDisplayControl GetPage(string displayname)
		{
			ctrlBaseDisplayControl page;
			if (m_Pages.TryGetValue(displayname, out page))
			{
				return page;
			}
			if (displayname != "" && displayname == m_btExtendedFunctions.VariableName)
			{
				page = GetExtendedFunctionsControl();
				if (page != null)
				{
					page.AutoScroll = true;
					page.Dock = DockStyle.Fill;
					page.OnChanged += new DelegateOnChanged(OnDisplayChanged);
				}
			}
			else
			{
				page = GetControl(displayname);
			}
			if (page != null)
			{
				m_Pages[displayname] = page;
				page.Visible = false;
				m_PanelPages.Controls.Add(page);
				if (m_Initialised)
				{
					((IBaseVariableManager)page).InitializeControl(ComponentManager, this);
					((IBaseVariableManager)page).OnConnectionStatusChange(CurrentConnectionState);
				}
			}
			return page;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Initialises the controls and pages added so far, then observes the validation and the
		/// variables of the tree items.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Initialised = true;
			if (m_ValidationFailVariable != "")
			{
				m_ValidationFailId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_ValidationFailId.ToString(), new CWSingleObserver(AccessType, m_ValidationFailVariable, m_ObserverCallbackHelper, m_ValidationFailId, enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME));
			}
			foreach (TreeNode node in AllNodes(m_Tree.Nodes))
			{
				ObserveNode(node);
			}
		}
		#endregion

		#region Tree
		private void ObserveNode(TreeNode node)
		{
			TreeItem item = (TreeItem)node.Tag;
			int id = SDKComponentObserverDesc.GetNextId();
			m_LabelIds[id] = node;
			ComponentManager.AddComponent(id.ToString(), new CWLabelModuleObserver(AccessType, "GLOBAL", item.Item, m_ObserverCallbackHelper, id, enumLabelModuleObserverType.LABELOBSERVER_TEXT));
			foreach (string variable in item.Variables)
			{
				if (!m_ToBeWritten.ContainsKey(variable))
				{
					m_ToBeWritten[variable] = false;
					id = SDKComponentObserverDesc.GetNextId();
					m_VariableIds[id] = variable;
					ComponentManager.AddComponent(id.ToString(), new CWSingleObserver(AccessType, variable, m_ObserverCallbackHelper, id, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS));
				}
			}
			MarkNodes();
		}

		/// <summary>
		/// Items covering a variable still to be written get the to-be-written colour.
		/// </summary>
		private void MarkNodes()
		{
			foreach (TreeNode node in AllNodes(m_Tree.Nodes))
			{
				bool marked = false;
				foreach (string variable in ((TreeItem)node.Tag).Variables)
				{
					bool tobewritten;
					marked |= m_ToBeWritten.TryGetValue(variable, out tobewritten) && tobewritten;
				}
				node.ForeColor = marked ? CCOLOR_TOBEWRITTEN : Color.Empty;
			}
		}

		private void SelectNode(string displayname)
		{
			TreeNode selected = m_Tree.SelectedNode;
			if (selected != null && ((TreeItem)selected.Tag).Display == displayname)
			{
				return;
			}
			selected = null;
			foreach (TreeNode node in AllNodes(m_Tree.Nodes))
			{
				if (selected == null && ((TreeItem)node.Tag).Display == displayname)
				{
					selected = node;
				}
			}
			m_Selecting = true;
			m_Tree.SelectedNode = selected;
			m_Selecting = false;
		}

		private static List<TreeNode> AllNodes(TreeNodeCollection nodes)
		{
			List<TreeNode> all = new List<TreeNode>();
			foreach (TreeNode node in nodes)
			{
				all.Add(node);
				all.AddRange(AllNodes(node.Nodes));
			}
			return all;
		}

		private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!m_Selecting && e.Node != null)
			{
				ShowDisplay(((TreeItem)e.Node.Tag).Display);
			}
		}
		#endregion

		#region Buttons
		private void OnExtendedFunctionsClick(object sender, EventArgs e)
		{
			ShowDisplay(m_btExtendedFunctions.VariableName);
		}

		/// <summary>
		/// Before the download button's variable is written: the values held on the pages are
		/// validated and, if valid, written, so that they are downloaded too.
		/// </summary>
		private void OnDownloadClick(object sender, EventArgs e)
		{
			if (ValidateValues(m_ValidationFailVariable))
			{
				WriteValues();
			}
		}
		#endregion

		#region Observers
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		private delegate void DoOnLabelUpdateDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			string variable;
			if (iVariable == m_ValidationFailId)
			{
				string value = Convert.ToString(newValue);
				int pos = value.IndexOf(':');
				string message = (pos >= 0) ? value.Substring(pos + 1).Trim() : "";
				if (m_ValidationFailValue != null && value != m_ValidationFailValue && message != "+" && message != "")
				{
					((IBaseDisplayManager)this).ShowErrorMessage(message);
				}
				m_ValidationFailValue = value;
			}
			else if (m_VariableIds.TryGetValue(iVariable, out variable))
			{
				m_ToBeWritten[variable] = ToolFunctions.ToInt(newValue) == (int)enumSDKObserverStatusType.eSDKObsStatusToBeWritten;
				MarkNodes();
			}
		}

		private void DoOnLabelUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			TreeNode node;
			if (m_LabelIds.TryGetValue(iVariable, out node))
			{
				node.Text = Convert.ToString(newValue);
			}
		}

		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DoOnLabelUpdateDelegate(DoOnLabelUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnLabelUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
	}
}
