/*
 * Three Windows Forms user controls that take live values from the device communication layer and
 * redraw themselves from those values. Each control registers its observers with the component
 * manager once, in InitializeControl. Each observer is keyed by an id from GetNextId, and each
 * callback's iVariable is compared with the stored ids to tell the subscriptions apart. Callbacks
 * may arrive off the UI thread, so every OnUpdate hands its arguments to a private DoOnUpdate
 * method, through BeginInvoke when InvokeRequired is true. ctrlDetectionReference and ctrlLocked
 * map an integer to one of two stacked pictures. ctrlEvents fills a grid from a newline-separated
 * event text, looking up each event code in name and description tables that arrive through
 * label-module observers.
 */
namespace SELBERO.PF.OqtOmt.UI.Controls
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using SELBERO.BaseUI;
  using SELBERO.DTM.General;
  using CWGenericSDKModule;
  using GenericControl = SELBERO.BaseUI.GenericControl;

  /// <summary>
  /// Shows picData1 when the observed value is 1 and picData0 for any other value.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class ctrlDetectionReference : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
  {
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Set by the first InitializeControl call and cleared in Dispose; while it is non-null,
    /// further InitializeControl calls do nothing.
    /// </summary>
    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;

    /// <summary>
    /// Name of the device variable to observe; while it is empty, InitializeControl registers no
    /// observer.
    /// </summary>
    private string m_SDKVariable = "";
    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;

    private int m_Value = 0;
    private System.Windows.Forms.PictureBox picData0;
    private System.Windows.Forms.PictureBox picData1;
    /// <summary>
    /// Id given to the single observer; DoOnUpdate ignores callbacks whose iVariable differs from
    /// it.
    /// </summary>
    private int m_SDKVariableId = 0;
    private string m_Scope = "GLOBAL";
    private bool m_UseValidity = true;

    public ctrlDetectionReference()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }

      // Cleared on every Dispose call, whether or not disposing is true, so the control keeps no
      // reference to the communication layer afterwards.
      m_ComponentManager = null;
      m_DisplayManager = null;

      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Both pictures sit at the origin with the control's own size, so they overlap exactly and
    /// Value chooses the visible one purely by z-order through BringToFront.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctrlDetectionReference));
      this.picData0 = new System.Windows.Forms.PictureBox();
      this.picData1 = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // picData0
      // 
      this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
      this.picData0.Location = new System.Drawing.Point(0, 0);
      this.picData0.Name = "picData0";
      this.picData0.Size = new System.Drawing.Size(56, 45);
      this.picData0.TabIndex = 4;
      this.picData0.TabStop = false;
      // 
      // picData1
      // 
      this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
      this.picData1.Location = new System.Drawing.Point(0, 0);
      this.picData1.Name = "picData1";
      this.picData1.Size = new System.Drawing.Size(56, 45);
      this.picData1.TabIndex = 5;
      this.picData1.TabStop = false;
      // 
      // ctrlDetectionReference
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(219)), ((System.Byte)(227)));
      this.Controls.Add(this.picData1);
      this.Controls.Add(this.picData0);
      this.Name = "ctrlDetectionReference";
      this.Size = new System.Drawing.Size(56, 45);
      this.ResumeLayout(false);

    }
    #endregion
    #region IBaseVariableManager Members

    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    /// <summary>
    /// The body runs only on the first call, while m_ComponentManager is still null. With a
    /// non-empty VariableName it registers a CWSingleObserver for the variable's current value,
    /// with this control as callback. The new id serves as both the component key string and the
    /// observer id, so updates come back to OnUpdate carrying that id. VariableName must therefore
    /// be set before this call.
    /// </summary>
    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      if (m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;

        if (m_SDKVariable != "")
        {
          m_SDKVariableId = GenericControl.SDKComponentObserverDesc.GetNextId();

          componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
        }
      }

    }

    /// <summary>
    /// Matches DoOnUpdate so that BeginInvoke can pass the three callback arguments as an object
    /// array.
    /// </summary>
    private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

    /// <summary>
    /// Runs on the UI thread. Only current-value notifications for this control's own id change
    /// anything: they are converted with ToolFunctions.ToInt and applied through the Value setter,
    /// which swaps the picture.
    /// </summary>
    private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      switch (enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
          {
            if (iVariable == m_SDKVariableId)
            {
              this.Value = ToolFunctions.ToInt(newValue);
            }
          }
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Entry point for the communication layer. It skips disposed controls. From another thread it
    /// queues DoOnUpdate on the UI thread with BeginInvoke, which returns without waiting, so the
    /// picture changes after the caller has moved on; on the UI thread it runs directly.
    /// </summary>
    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if (!this.IsDisposed)
      {
        if (this.InvokeRequired)
        {
          DoOnUpdateDelegate newOnUpdate = new DoOnUpdateDelegate(this.DoOnUpdate);
          object[] args = new object[] { iVariable, enObserver, newValue };
          this.BeginInvoke(newOnUpdate, args);
        }
        else
        {
          this.DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }


    [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting)]
    public SELBERO.BaseUI.enumWriteValueMode WriteValueMode
    {
      get
      {
        return SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting;
      }
      set
      {
      }
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ShowToBeWrittenState
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
    {
      add
      {
      }
      remove
      {
      }
    }

    [System.ComponentModel.DefaultValue(true)]
    public bool UseHandling
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumHandling.ReadWrite)]
    public SELBERO.BaseUI.enumHandling Handling
    {
      get
      {
        return SELBERO.BaseUI.enumHandling.ReadWrite;
      }
      set
      {
      }
    }

    public bool ValidateVariable()
    {
      return false;
    }



    public string VariableName
    {
      get { return m_SDKVariable; }
      set { m_SDKVariable = value; }
    }

    public SDKTYPELIBLib.enumSDKAccessType AccessType
    {
      get
      {
        return m_SDKAccessType;
      }
      set
      {
        m_SDKAccessType = value;
      }
    }

    public bool ShowStatus
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage
    {
      get
      {
        return SELBERO.BaseUI.enumSDKLabelUsage.Text;
      }
      set
      {
      }
    }

    public bool AutoWrite
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    public bool WriteValue()
    {
      return true;
    }

    void SELBERO.BaseUI.IBaseVariableManager.Lock()
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.Unlock()
    {
    }


    public bool UseValidity
    {
      get
      {
        return m_UseValidity;
      }
      set
      {
        m_UseValidity = value;
      }
    }

    public bool DiscardUnsavedChanges()
    {
      return false;
    }

    public bool GetValue(ref object value)
    {
      return false;
    }

    public bool SetValue(object value)
    {
      return false;
    }

    #endregion

    public string Scope
    {
      get
      {
        return m_Scope;
      }
      set
      {
        m_Scope = value;
      }
    }

    /// <summary>
    /// Setting stores the number and brings one picture to the front. For example, 1 shows
    /// picData1, while 0, 2 or -1 all fall to the default and show picData0. The getter returns the
    /// last value set, whether it came from code or from the device.
    /// </summary>
    public int Value
    {
      get
      {
        return m_Value;
      }

      set
      {
        m_Value = value;

        switch (m_Value)
        {
          case 1:
            picData1.BringToFront();
            break;
          default:
            picData0.BringToFront();
            break;
        }
      }
    }
  }

  /// <summary>
  /// Table of device events: one row per line of the observed variable's text, holding the time
  /// stamp, the event code, a name and a description looked up by that code, and an icon chosen by
  /// event type.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class ctrlEvents : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, CWGenericSDKModule.IXPLabelModuleObserverCallback
  {
    private System.ComponentModel.IContainer components;
    private C1.Win.C1FlexGrid.C1FlexGrid gridData;
    private System.Windows.Forms.ImageList imgListEventType;

    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;

    /// <summary>
    /// Id of the single observer on VariableName; DoOnUpdate rebuilds the grid only for callbacks
    /// carrying this id.
    /// </summary>
    private int m_SDKVariableId = 0;
    private string m_SDKVariable = "";
    /// <summary>
    /// Last event text drawn into the grid. It starts empty, so a first update with empty text
    /// counts as no change and leaves only the header row.
    /// </summary>
    private string m_Value="";

    /// <summary>
    /// Ids of the label-module observers for event names and for event descriptions;
    /// DoOnUpdateLabelModule uses them to decide which table and header a callback belongs to.
    /// </summary>
    private int m_SDKNameVariableId = 0;
    private int m_SDKDescriptionVariableId = 0;

    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
    /// <summary>
    /// Scope passed to both label-module observers; no member here changes it.
    /// </summary>
    private string m_Scope = "GLOBAL";

    /// <summary>
    /// Tables from event code to name and from event code to description, replaced whole by
    /// UpdateItemList on each LABELOBSERVER_ENUMERATION notification. They are created in the constructor, so a
    /// lookup before the first notification finds nothing and leaves the cell empty.
    /// </summary>
    private Hashtable m_NameHash = null;
    private Hashtable m_DescriptionHash = null;
    /// <summary>
    /// Grid column that receives the event-type icon; index 3 is also where the description sits in
    /// each row array built in DoOnUpdate.
    /// </summary>
    private int CCOL_DESC = 3;

    public ctrlEvents()
    {
      InitializeComponent();

      // The style must be set before Color.Transparent is assigned, since Windows Forms rejects a
      // transparent background on a control without SupportsTransparentBackColor. This also
      // overrides the SystemColors.Control set in InitializeComponent.
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      BackColor = Color.Transparent;

      m_NameHash = new Hashtable();
      m_DescriptionHash = new Hashtable();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }

      m_ComponentManager = null;
      m_DisplayManager = null;

      base.Dispose( disposing );
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlEvents));
      this.gridData = new C1.Win.C1FlexGrid.C1FlexGrid();
      this.imgListEventType = new System.Windows.Forms.ImageList(this.components);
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
      // ctrlEvents
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.gridData);
      this.Name = "ctrlEvents";
      this.Size = new System.Drawing.Size(628, 96);
      ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Rebuilds a table from text of the form "code=text|code=text". It splits on '|', then splits
    /// each item on '='. The part before the first '=' becomes the key, and the part up to the next
    /// '=' becomes the value. For "10=Low|20=High" the table becomes 10 to Low and 20 to High. The
    /// table is cleared first, so old entries never survive. Every item must contain '=' and keys
    /// must be distinct, since the second part is indexed directly and Hashtable.Add does not
    /// accept a repeated key.
    /// </summary>
    private void UpdateItemList(Hashtable hash, string data)
    {
      String[] listItems = data.Split('|');

      hash.Clear();

      foreach (string item in listItems)
      {
        String[] split = item.Split('=');

        hash.Add(split[0], split[1]);
      }
    }

    /// <summary>
    /// Returns the string stored under key, or defvalue when the key is absent.
    /// </summary>
    private String GetHashItem(Hashtable hash, String key, String defvalue)
    {
      string result = defvalue;
      if (hash.ContainsKey(key))
      {
        result = hash[key] as string;
      }
      return result;
    }

    #region IBaseVariableManager Members

    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    /// <summary>
    /// Only the first call does anything, guarded by m_ComponentManager. It always registers two
    /// label-module observers, one on the event-name label and one on the event-description label,
    /// each reporting LABELOBSERVER_ENUMERATION and LABELOBSERVER_TEXT. Each id is stored before AddComponent so that
    /// callbacks can be matched to it. The single-value observer on the event text is added only
    /// when VariableName is non-empty.
    /// </summary>
    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      if (m_ComponentManager == null)
      {
        int id = 0;

        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;

        id = GenericControl.SDKComponentObserverDesc.GetNextId();
        m_SDKNameVariableId = id;

        componentmanager.AddComponent(id.ToString(), new CWGenericSDKModule.CWLabelModuleObserver(m_SDKAccessType, m_Scope, SELBERO.PF.OqtOmt.Dtm.VAR.LabelEventName.ToString(), this, id, CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION, CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT));

        id = GenericControl.SDKComponentObserverDesc.GetNextId();
        m_SDKDescriptionVariableId = id;

        componentmanager.AddComponent(id.ToString(), new CWGenericSDKModule.CWLabelModuleObserver(m_SDKAccessType, m_Scope, SELBERO.PF.OqtOmt.Dtm.VAR.LabelEventDescription.ToString(), this, id, CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION, CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT));

        if (m_SDKVariable != "")
        {
          m_SDKVariableId = GenericControl.SDKComponentObserverDesc.GetNextId();

          componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
        }
      }
    }

    void SELBERO.BaseUI.IBaseVariableManager.Lock()
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.Unlock()
    {
    }

    private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

    /// <summary>
    /// Runs on the UI thread. A current-value update for the event variable redraws the grid only
    /// when its text differs from m_Value; identical text leaves the grid untouched.
    /// </summary>
    private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      switch (enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
          {
            if ((iVariable == m_SDKVariableId) && (newValue.ToString()!=m_Value))
            {
              m_Value = newValue.ToString();

              string[] split;
              gridData.SuspendLayout();

              // Keeps only row 0, the header row, discarding all earlier event rows before
              // refilling.
              gridData.Rows.Count = 1;

              if (m_Value != "")
              {
                // Lines are walked from last to first, so the last line of the text becomes the
                // first data row: for "A\nB\nC" the rows read C, B, A. Empty lines, such as the
                // one after a trailing newline, are skipped.
                split = m_Value.Split('\n');
                for (int i = split.Length - 1; i >= 0; i--)
                {
                 if(split[i] != "")
                  {
                    // IoLinkEventData parses the line; its TimeStamp, EventErrorCode and Type feed
                    // the row.
                    CWIoLinkCommunication.IoLinkEventData dat = new CWIoLinkCommunication.IoLinkEventData(split[i]);

                    // Columns in order: the time stamp in the current culture's short date and
                    // long time formats, the event code, then the name and the description looked
                    // up by that code (empty when the code is unknown), then two empty cells.
                    string[] row = { dat.TimeStamp.ToShortDateString() + " " + dat.TimeStamp.ToLongTimeString(), dat.EventErrorCode, GetHashItem(m_NameHash, dat.EventErrorCode, ""), GetHashItem(m_DescriptionHash, dat.EventErrorCode, ""), null, null };
                    C1.Win.C1FlexGrid.Row r = gridData.AddItem(row);

                    // The icon is looked up by the name of the event type; a type with no matching
                    // key in imgListEventType leaves the description cell without an image.
                    if (imgListEventType.Images.ContainsKey(dat.Type.ToString()))
                    {
                      gridData.SetCellImage(r.Index, CCOL_DESC, imgListEventType.Images[dat.Type.ToString()]);
                    }
                  }
                }
              }

              // Paired with SuspendLayout above, so the grid lays out once after all rows are
              // added.
              gridData.ResumeLayout(true);
            }
          }
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// The same thread hand-off as in the other controls: ignored once disposed, queued with
    /// BeginInvoke off the UI thread, and run directly otherwise.
    /// </summary>
    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if (!this.IsDisposed)
      {
        if (this.InvokeRequired)
        {
          DoOnUpdateDelegate newOnUpdate = new DoOnUpdateDelegate(this.DoOnUpdate);
          object[] args = new object[] { iVariable, enObserver, newValue };
          this.BeginInvoke(newOnUpdate, args);
        }
        else
        {
          this.DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }

    #endregion

    #region IXPLabelModuleObserverCallback Members

    private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue);

    /// <summary>
    /// Routes label-module callbacks by id. For either label, LABELOBSERVER_TEXT becomes the caption of
    /// the grid column keyed "NAME" or "DESCRIPTION" in header row 0. LABELOBSERVER_ENUMERATION carries the code=text
    /// list that UpdateItemList loads into the matching table. A new table affects only rows built
    /// afterwards; rows already shown keep their old text until the event text changes.
    /// </summary>
    private void DoOnUpdateLabelModule(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
    {
      if (iVariable == m_SDKNameVariableId)
      {
        switch (enObserver)
        {
          case CWGenericSDKModule.enumLabelModuleObserverType.LabelModuleObserver_NewValues:
            break;
          case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT:
            gridData.SetData(0, "NAME", newValue);
            break;

          case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
            UpdateItemList(m_NameHash, newValue.ToString());
            break;
          default:
            break;
        }
      }
      else if (iVariable == m_SDKDescriptionVariableId)
      {
        switch (enObserver)
        {
          case CWGenericSDKModule.enumLabelModuleObserverType.LabelModuleObserver_NewValues:
            break;
          case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT:
            gridData.SetData(0, "DESCRIPTION", newValue);
            break;

          case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
            UpdateItemList(m_DescriptionHash, newValue.ToString());
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// The same hand-off for label-module notifications; it needs its own delegate type because the
    /// observer enum differs.
    /// </summary>
    void CWGenericSDKModule.IXPLabelModuleObserverCallback.OnUpdate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
    {
      if (!this.IsDisposed)
      {
        if (this.InvokeRequired)
        {
          DoOnUpdateLabelModuleDelegate newOnUpdate = new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule);
          object[] args = new object[] { iVariable, enObserver, newValue };
          this.BeginInvoke(newOnUpdate, args);
        }
        else
        {
          this.DoOnUpdateLabelModule(iVariable, enObserver, newValue);
        }
      }
    }

    #endregion

    /// <summary>
    /// Names the variable whose text lists the events. It is read only inside InitializeControl, so
    /// a change after initialization has no effect.
    /// </summary>
    [System.ComponentModel.DefaultValue("")]
    public string VariableName
    {
      get { return m_SDKVariable; }
      set { m_SDKVariable = value; }
    }
  }

  /// <summary>
  /// Works like ctrlDetectionReference with the mapping inverted: value 0 shows picData1 and any
  /// other value shows picData0.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class ctrlLocked : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
  {
    private System.ComponentModel.Container components = null;

    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;

    private string m_SDKVariable = "";
    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
    private System.Windows.Forms.PictureBox picData1;
    private System.Windows.Forms.PictureBox picData0;

    private int m_Value = 0;
    /// <summary>
    /// Id of the single observer; DoOnUpdate ignores callbacks whose iVariable differs from it.
    /// </summary>
    private int m_SDKVariableId = 0;
    private string m_Scope = "GLOBAL";
    private bool m_UseValidity = true;

    public ctrlLocked()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if ( components != null )
        {
          components.Dispose();
        }
      }

      // Cleared on every Dispose call, so no reference to the communication layer outlives the
      // control.
      m_ComponentManager = null;
      m_DisplayManager = null;

      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Both pictures sit at the origin and are 35 by 29, the control's own size, so only the one
    /// last brought to the front is visible.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlLocked));
      this.picData1 = new System.Windows.Forms.PictureBox();
      this.picData0 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picData1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picData0)).BeginInit();
      this.SuspendLayout();
      // 
      // picData1
      // 
      this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
      this.picData1.Location = new System.Drawing.Point(0, 0);
      this.picData1.Name = "picData1";
      this.picData1.Size = new System.Drawing.Size(35, 29);
      this.picData1.TabIndex = 4;
      this.picData1.TabStop = false;
      // 
      // picData0
      // 
      this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
      this.picData0.Location = new System.Drawing.Point(0, 0);
      this.picData0.Name = "picData0";
      this.picData0.Size = new System.Drawing.Size(35, 29);
      this.picData0.TabIndex = 6;
      this.picData0.TabStop = false;
      // 
      // ctrlLocked
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.picData0);
      this.Controls.Add(this.picData1);
      this.Name = "ctrlLocked";
      this.Size = new System.Drawing.Size(35, 29);
      ((System.ComponentModel.ISupportInitialize)(this.picData1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picData0)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #region IBaseVariableManager Members

    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    /// <summary>
    /// Registers the single current-value observer once, as in ctrlDetectionReference; an empty
    /// VariableName leaves the control unsubscribed.
    /// </summary>
    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      if (m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;

        if (m_SDKVariable != "")
        {
          m_SDKVariableId = GenericControl.SDKComponentObserverDesc.GetNextId();

          componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
        }
      }

    }

    private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

    /// <summary>
    /// Only current-value updates carrying m_SDKVariableId reach the Value setter, after conversion
    /// with ToolFunctions.ToInt.
    /// </summary>
    private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      switch (enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
          {
            if (iVariable == m_SDKVariableId)
            {
              this.Value = ToolFunctions.ToInt(newValue);
            }
          }
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Skips disposed controls and marshals to the UI thread with BeginInvoke when required, so the
    /// picture is only ever changed on the thread that owns it.
    /// </summary>
    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if (!this.IsDisposed)
      {
        if (this.InvokeRequired)
        {
          DoOnUpdateDelegate newOnUpdate = new DoOnUpdateDelegate(this.DoOnUpdate);
          object[] args = new object[] { iVariable, enObserver, newValue };
          this.BeginInvoke(newOnUpdate, args);
        }
        else
        {
          this.DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }


    [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting)]
    public SELBERO.BaseUI.enumWriteValueMode WriteValueMode
    {
      get
      {
        return SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting;
      }
      set
      {
      }
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ShowToBeWrittenState
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
    {
      add
      {
      }
      remove
      {
      }
    }

    [System.ComponentModel.DefaultValue(true)]
    public bool UseHandling
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    [System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumHandling.ReadWrite)]
    public SELBERO.BaseUI.enumHandling Handling
    {
      get
      {
        return SELBERO.BaseUI.enumHandling.ReadWrite;
      }
      set
      {
      }
    }

    public bool ValidateVariable()
    {
      return false;
    }



    /// <summary>
    /// Must be set before InitializeControl, which is the only place the variable name is used to
    /// subscribe.
    /// </summary>
    [System.ComponentModel.DefaultValue("")]
    public string VariableName
    {
      get { return m_SDKVariable; }
      set { m_SDKVariable = value; }
    }

    public SDKTYPELIBLib.enumSDKAccessType AccessType
    {
      get
      {
        return m_SDKAccessType;
      }
      set
      {
        m_SDKAccessType = value;
      }
    }

    public bool ShowStatus
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage
    {
      get
      {
        return SELBERO.BaseUI.enumSDKLabelUsage.Text;
      }
      set
      {
      }
    }

    public bool AutoWrite
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    public bool WriteValue()
    {
      return true;
    }

    void SELBERO.BaseUI.IBaseVariableManager.Lock()
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.Unlock()
    {
    }


    public bool UseValidity
    {
      get
      {
        return m_UseValidity;
      }
      set
      {
        m_UseValidity = value;
      }
    }

    public bool DiscardUnsavedChanges()
    {
      return false;
    }

    public bool GetValue(ref object value)
    {
      return false;
    }

    public bool SetValue(object value)
    {
      return false;
    }

    #endregion

    public string Scope
    {
      get
      {
        return m_Scope;
      }
      set
      {
        m_Scope = value;
      }
    }

    /// <summary>
    /// Setting stores the number and picks the picture: 0 brings picData1 to the front, while 1, 2
    /// or -1 all show picData0. The getter returns the last value stored.
    /// </summary>
    public int Value
    {
      get
      {
        return m_Value;
      }

      set
      {
        m_Value = value;

        switch (m_Value)
        {
          case 0:
            picData1.BringToFront();
            break;
          default:
            picData0.BringToFront();
            break;
        }
      }
    }
  }
}
