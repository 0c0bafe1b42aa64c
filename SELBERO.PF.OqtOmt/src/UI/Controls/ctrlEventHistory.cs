/*
 * Shows the device's event history in a grid and fills its texts from localised label tables.
 * InitializeControl registers six label observers and, if VariableName is set, one observer for
 * the history value; each registration gets its own id. The SDK calls back through the two
 * OnUpdate methods, which move the work onto the UI thread and pass it on by id. Label updates
 * refill the lookup tables or set header captions, so they must arrive before history updates for
 * rows to show texts. DoOnUpdate parses each changed history string into rows, and Clear and
 * SaveGridData act on the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using CWIoLinkCommunication;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	/// <summary>
	/// Implements both observer callback interfaces so the component manager can push label and
	/// variable changes straight into this control.
	/// </summary>
	[ComVisible(false) ]
	public class ctrlEventHistory : System.Windows.Forms.UserControl,IBaseVariableManager,CWGenericSDKModule.IXPObserverCallback ,CWGenericSDKModule.IXPLabelModuleObserverCallback
	{
		#region event variables
		/// <summary>
		/// Stays 0 when no VariableName was set, so the id check in DoOnUpdate then only matches an
		/// update that carries id 0.
		/// </summary>
		private int m_SDKVariableId = 0;
		private int m_SDKModeVariableId = 0;
		private int m_SDKInstanceVariableId = 0;
		private int m_SDKNameVariableId = 0;
		private int m_SDKDescriptionVariableId = 0;
		private int m_SDKEventTypeVariableId = 0;
		private int m_SDKEventTypeDescriptionVariableId = 0;
		/// <summary>
		/// Label lookup tables, filled by UpdateItemList and read by GetHashItem while rows are
		/// built; they are created in the constructor, before any callback can touch them.
		/// </summary>
		private Hashtable m_ModeHash = null ;
		private Hashtable m_InstanceHash = null ;
		private Hashtable m_NameHash = null ;
		private Hashtable m_DescriptionHash = null ;
		private Hashtable m_EventTypeHash = null ;
		private Hashtable m_EventTypeDescriptionHash = null ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		#endregion
		private System.ComponentModel.IContainer components = null;
		private C1.Win.C1FlexGrid.C1FlexGrid gridData;
		private System.Windows.Forms.ImageList imgListEventType;
		private System.Windows.Forms.ImageList imgListState;
		#region rest of event variables
		private IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		/// <summary>
		/// Grid column positions: 0 time, 1 instance, 2 error code, 3 mode, 4 name, 5 description,
		/// matching the six-slot row built in DoOnUpdate.
		/// </summary>
		private int CCOL_INSTANCE = 1;
		private int CCOL_MODE = 3;
		private int CCOL_DESC = 5;
		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private delegate void DoOnUpdateDelegate(int iVariable,enumSDKStdAttributeObserver enObserver,object newValue);
		private delegate void  DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		/// <summary>
		/// Last history string shown; an update with the same text is ignored, so repeated
		/// notifications add no rows.
		/// </summary>
		private string m_Value = "";
		/// <summary>
		/// Label scope passed to every label observer.
		/// </summary>
		private string m_Scope = "GLOBAL";
		#endregion

		public ctrlEventHistory()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			#region additional constructor code
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			m_ModeHash = new Hashtable();
			m_InstanceHash = new Hashtable();
			m_NameHash = new Hashtable();
			m_DescriptionHash = new Hashtable();
			m_EventTypeHash = new Hashtable();
			m_EventTypeDescriptionHash = new Hashtable();
			#endregion
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			#region dispose component manager
			m_ComponentManager = null;
			m_DisplayManager = null;
			#endregion
			// The manager references are dropped whether or not disposing is true, so any late
			// callback goes nowhere.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlEventHistory));
			this.gridData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.imgListEventType = new System.Windows.Forms.ImageList(this.components);
			this.imgListState = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.gridData.AllowEditing = false;
			this.gridData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.gridData.BackColor = System.Drawing.Color.White;
			this.gridData.ColumnInfo = resources.GetString("gridData.ColumnInfo");
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridData.ExtendLastCol = true;
			this.gridData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.gridData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.gridData.Location = new System.Drawing.Point(0, 0);
			this.gridData.Name = "gridData";
			this.gridData.Rows.Count = 1;
			this.gridData.Rows.DefaultSize = 17;
			this.gridData.Size = new System.Drawing.Size(628, 96);
			this.gridData.StyleInfo = resources.GetString("gridData.StyleInfo");
			this.gridData.TabIndex = 87;
			// 
			// imgListEventType
			// 
			this.imgListEventType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListEventType.ImageStream")));
			this.imgListEventType.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListEventType.Images.SetKeyName(0, "IoLinkEvent");
			this.imgListEventType.Images.SetKeyName(1, "CommunicationSet");
			this.imgListEventType.Images.SetKeyName(2, "CommunicationReleased");
			this.imgListEventType.Images.SetKeyName(3, "error");
			this.imgListEventType.Images.SetKeyName(4, "message");
			this.imgListEventType.Images.SetKeyName(5, "OK");
			this.imgListEventType.Images.SetKeyName(6, "warning");
			this.imgListEventType.Images.SetKeyName(7, "notset");
			// 
			// imgListState
			// 
			this.imgListState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListState.ImageStream")));
			this.imgListState.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListState.Images.SetKeyName(0, "notset");
			this.imgListState.Images.SetKeyName(1, "appears");
			this.imgListState.Images.SetKeyName(2, "disappears");
			this.imgListState.Images.SetKeyName(3, "message");
			// 
			// ctrlEventHistory
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gridData});
			this.Name = "ctrlEventHistory";
			this.Size = new System.Drawing.Size(628, 96);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region my methods and functions
		/// <summary>
		/// Parses text such as "1=Start|2=Stop" into {"1":"Start","2":"Stop"}, replacing the old
		/// contents. An item without '=' makes strsplit[1] throw IndexOutOfRangeException, a
		/// repeated key makes Add throw ArgumentException, and in both cases the table stays partly
		/// filled. Text after a second '=' in an item is dropped.
		/// </summary>
		private void UpdateItemList(Hashtable hash,string data)
		{
			string[] strdata = data.Split('|');
			hash.Clear();
			foreach(string item in strdata)
			{
				string[] strsplit = item.Split('=');
				hash.Add(strsplit[0], strsplit[1]);
			}

		}

		/// <summary>
		/// Returns the stored label for key, or defvalue when the key is absent.
		/// </summary>
		private string GetHashItem(Hashtable hash,string key,string defvalue)
		{
			string rtn_value = defvalue;
			if (hash.ContainsKey(key))
			{
				rtn_value = hash[key] as string;
			}
			return rtn_value ;
		}
		#endregion
		#region  IValueTable members
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{ 
		}

		/// <summary>
		/// Runs its body only on the first call, while m_ComponentManager is still null, so
		/// observers are never registered twice. VariableName must be set before this call, because
		/// the history observer is only added here.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			if(m_ComponentManager == null)
			{
				int iObjId = 0;
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;

				// Each observer takes a fresh id, stored in its field so DoOnUpdateLabelModule can
				// tell which label table an update belongs to.
				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKModeVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelEventMode),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));

				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKInstanceVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelEventInstance),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));

				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKNameVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelEventName),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));

				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKDescriptionVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelEventDescription),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));

				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKEventTypeDescriptionVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelHistoryEventTypeDescription),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));

				iObjId = SDKComponentObserverDesc.GetNextId();
				m_SDKEventTypeVariableId = iObjId;
				m_ComponentManager.AddComponent(iObjId.ToString(),new CWLabelModuleObserver(m_SDKAccessType,m_Scope,System.Convert.ToString(VAR.LabelHistoryEventType),this,iObjId,
					new enumLabelModuleObserverType[]{enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION,enumLabelModuleObserverType.LABELOBSERVER_TEXT}));


				// The history observer watches only the value attribute, which is the case
				// DoOnUpdate handles.
				if (m_SDKVariable != "")
				{
					m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
					m_ComponentManager.AddComponent(m_SDKVariableId.ToString(),new CWSingleObserver(m_SDKAccessType,m_SDKVariable,this,m_SDKVariableId,
						new enumSDKStdAttributeObserver[]{enumSDKStdAttributeObserver.SDKOBSERVER_VALUE}));
				}
			}
		}

		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}
		#endregion
		#region  TemplateControl_ICallback members
		private void DoOnUpdate(int iVariable,enumSDKStdAttributeObserver enObserver,object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE :
					if (iVariable == m_SDKVariableId)
					{
						// The whole history string arrives at once, one event per '\n'-separated
						// line.
						if (newValue.ToString() != m_Value)
						{
							m_Value = newValue.ToString();
							// Layout is suspended while many rows are inserted and resumed once at
							// the end.
							gridData.SuspendLayout();

							if (m_Value != "")
							{
								string[] data = m_Value.Split('\n');
								// Lines are walked from last to first and each is inserted at row
								// 1, directly under the header. For "A\nB\n" the split gives A, B
								// and an empty string; the empty one is skipped, B is inserted,
								// then A above it, so the grid reads A, B in the string's order.
								// Rows from earlier updates are pushed below the new ones and are
								// not removed here.
								for (int index = data.Length-1 ; index >= 0 ; index--)
								{
									if (data[index] != "")
									{   
										DtmEventListItem dtmlistitem = new DtmEventListItem(data[index]);
										string[] newRow = new string[6];
										// Date and time are formatted with the current culture.
										newRow[0] = dtmlistitem.TimeStamp.ToShortDateString() + " " + dtmlistitem.TimeStamp.ToLongTimeString();
										// Labels are keyed by the enum's numeric value as text;
										// without a label the enum name is shown.
										newRow[CCOL_INSTANCE] = GetHashItem(m_InstanceHash,((int)dtmlistitem.Instance).ToString(),dtmlistitem.Instance.ToString());

										// Only error entries fill the error code column.
										if (dtmlistitem.ListType == enumDtmEventListItemType.IoLinkEvent)
										{
											newRow[2] = dtmlistitem.EventErrorCode;
										}
										else
										{
											newRow[2] = "";
										}

										newRow[CCOL_MODE] = GetHashItem(m_ModeHash,((int)dtmlistitem.Mode).ToString(),dtmlistitem.Mode.ToString());

										// Non-error entries take their name and description from
										// the event type tables; error entries look them up by
										// error code. A missing key leaves the cell empty.
										if (dtmlistitem.ListType != enumDtmEventListItemType.IoLinkEvent)
										{
											newRow[4] = GetHashItem(m_EventTypeHash,((int)dtmlistitem.ListType).ToString(),"");
											newRow[CCOL_DESC] = GetHashItem(m_EventTypeDescriptionHash,((int)dtmlistitem.ListType).ToString(),"");
										}
										else
										{
											newRow[4] = GetHashItem(m_NameHash,dtmlistitem.EventErrorCode,"");
											newRow[CCOL_DESC] = GetHashItem(m_DescriptionHash,dtmlistitem.EventErrorCode,"");
										}

										// Inserts newRow at row 1, starting at column 0.
										C1.Win.C1FlexGrid.Row row = gridData.AddItem(newRow,1,0);
										if (dtmlistitem.ListType != enumDtmEventListItemType.IoLinkEvent)
										{
											// Icons are looked up by the enum name, so they appear
											// only where the name matches a key set in
											// InitializeComponent, such as "appears" or "warning".
											if (imgListState.Images.ContainsKey(dtmlistitem.Mode.ToString()))
											{
												gridData.SetCellImage(row.Index,CCOL_MODE,imgListState.Images[dtmlistitem.Mode.ToString()]);
											}
											if (imgListEventType.Images.ContainsKey(dtmlistitem.ListType.ToString()))
											{
												gridData.SetCellImage(row.Index,CCOL_DESC,imgListEventType.Images[dtmlistitem.ListType.ToString()]);
											}
										}
										else if ((dtmlistitem.Mode == enumIoLinkMode.EVENT_MODE_INCOME) ||
											(dtmlistitem.Mode == enumIoLinkMode.EVENT_MODE_SINGLESHOT))
										{
											if (imgListEventType.Images.ContainsKey(dtmlistitem.Type.ToString()))
											{
												gridData.SetCellImage(row.Index,CCOL_DESC,imgListEventType.Images[dtmlistitem.Type.ToString()]);
											}
										}
										else if (dtmlistitem.Mode == enumIoLinkMode.EVENT_MODE_OUTGO)
										{
											gridData.SetCellImage(row.Index,CCOL_DESC,imgListEventType.Images["OK"]);
										}
									}   
								}
							}
							gridData.ResumeLayout(true);
						}
					}
					break ;
				default :
					break ;
			}
		}

		/// <summary>
		/// SDK callbacks can arrive on another thread, so they are queued to the UI thread with
		/// BeginInvoke; when the control is disposed the update is dropped.
		/// </summary>
		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if(this.IsDisposed == false)
			{
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate),new object[]{iVariable,enObserver,newValue});
				}
				else
				{
					DoOnUpdate(iVariable,enObserver,newValue);
				}
			}
		}

		/// <summary>
		/// Routes a label update by observer id. A label text carries a caption written into header row
		/// 0 of the named column, and an enumeration carries a "key=value|..." table for UpdateItemList.
		/// Tables refilled later do not change rows that were already added.
		/// </summary>
		private void DoOnUpdateLabelModule(int iVariable,enumLabelModuleObserverType enObserver,object newValue)
		{
			if (iVariable == m_SDKModeVariableId)
			{
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
						gridData.SetData(0,"MODE",newValue);
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_ModeHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
			else if (iVariable == m_SDKInstanceVariableId)
			{
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
						gridData.SetData(0,"INSTANCE",newValue);
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_InstanceHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
			else if (iVariable == m_SDKNameVariableId)
			{
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
						gridData.SetData(0,"NAME",newValue);
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_NameHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
			else if (iVariable == m_SDKDescriptionVariableId)
			{
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
						gridData.SetData(0,"DESCRIPTION",newValue);
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_DescriptionHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
			else if (iVariable == m_SDKEventTypeDescriptionVariableId)
			{
				// The event type tables have no header caption, so label texts and NewValues are ignored
				// for them.
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
					case enumLabelModuleObserverType.LabelModuleObserver_NewValues :
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_EventTypeDescriptionHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
			else if (iVariable == m_SDKEventTypeVariableId)
			{
				switch (enObserver)
				{
					case enumLabelModuleObserverType.LABELOBSERVER_TEXT :
					case enumLabelModuleObserverType.LabelModuleObserver_NewValues :
						break;
					case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION :
						UpdateItemList(m_EventTypeHash,newValue.ToString());
						break;
					default :
						break ;
				}
			}
		}

		/// <summary>
		/// Uses the same thread marshalling and disposed check as the variable callback.
		/// </summary>
		void CWGenericSDKModule.IXPLabelModuleObserverCallback.OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if(this.IsDisposed == false)
			{
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke(new DoOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule),new object[]{iVariable,enObserver,newValue});
				}
				else
				{
					DoOnUpdateLabelModule(iVariable,enObserver,newValue);
				}
			}
		}
		#endregion
		#region properties
		[DefaultValue("")]
		public string VariableName
		{
			get
			{
				return m_SDKVariable;
			}
			set
			{
				m_SDKVariable = value;
			}
		}
		#endregion
		/// <summary>
		/// Setting the count to 1 keeps the header row with its captions and removes all event
		/// rows. m_Value is left unchanged, so the same history string sent again adds no rows.
		/// </summary>
		public void Clear()
		{
			gridData.Rows.Count = 1;
		}

		/// <summary>
		/// Writes every row, the header row first, with the cells of a row joined by ';' and each
		/// row ended by the writer's NewLine; the writer is not flushed or closed here.
		/// </summary>
		public void SaveGridData(System.IO.StreamWriter writer)
		{
			for (int index = 0;index < gridData.Rows.Count ; index++)
			{
				C1.Win.C1FlexGrid.Row wrkRow = gridData.Rows[index];
				for(int iCol = 0; iCol < gridData.Cols.Count; iCol++)
				{
					if (iCol > 0 )
					{
						writer.Write(";");
					}
					writer.Write(wrkRow[iCol].ToString());
				}
				writer.Write(writer.NewLine);
			}
		}
	}
}
