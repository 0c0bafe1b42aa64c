/*
 * Stand-in for the vendor SDK's COM type library (SDKTYPELIBLib): the SDK manager, its data
 * processing and object ids, asynchronous status, the SDK module a GUI implements, and the enums
 * the controls observe with. Interfaces only; the SDK manager itself comes with a later stand-in.
 * Enum members: one name for each attribute, status or access type the callers use.
 */
namespace SDKTYPELIBLib
{
	/// <summary>
	/// Where a variable is read or written.
	/// </summary>
	public enum enumSDKAccessType
	{
		/// <summary>Not set: use the container's access type.</summary>
		enumSDKAccessNone = -1,
		/// <summary>A control's default: read.</summary>
		enumSDKRead = 0,
		/// <summary>The container's default: the work data set.</summary>
		enumSDKAccessTypeReadWrite = 1,
		/// <summary>The cache.</summary>
		enumSDKAccessCache = 2,
		/// <summary>Local (internal __DDC__) variables.</summary>
		enSDKAccessTypeLocal = 3
	}

	/// <summary>
	/// The attribute of a variable an observer reports.
	/// </summary>
	public enum enumSDKStdAttributeObserver
	{
		/// <summary>Raw value.</summary>
		SDKOBSERVER_VALUE = 0,
		/// <summary>Unit text.</summary>
		SDKOBSERVER_UNIT = 1,
		/// <summary>Validity (bool): the control is visible.</summary>
		SDKOBSERVER_VISIBLE = 2,
		/// <summary>Handling (boxed int, 1 = read-only).</summary>
		SDKOBSERVER_READ_ONLY = 3,
		/// <summary>Status (boxed enumSDKObserverStatusType).</summary>
		SDKOBSERVER_STATUS = 4,
		/// <summary>Label / display text.</summary>
		SDKOBSERVER_LABEL = 5,
		/// <summary>Accessibility.</summary>
		SDKStdAttributeObserver_Accessibility = 6,
		/// <summary>Notification on a local variable (value convertible to int).</summary>
		enSDKNotifyObserver = 7,
		/// <summary>Tooltip text.</summary>
		STD_ATTR_OBS_X_TOOLTIP = 8,
		/// <summary>Name (string).</summary>
		STD_ATTR_OBS_NAME = 9,
		/// <summary>Table state (BaseGroupBox's switch also has a case for the status, so it keeps a value of its own).</summary>
		enumSDKObserverTableState = 10,
		/// <summary>A label re-dispatched to the label-module path (BaseButton's switch also has SDKOBSERVER_LABEL).</summary>
		enumBaseLabelObserver = 11
	}

	/// <summary>
	/// Status of a variable's value.
	/// </summary>
	public enum enumSDKObserverStatusType
	{
		eSDKObsStatusInvalidStatus = 0,
		eSDKObsStatusToBeWritten = 1
	}

	public enum enumSDKConnectionState { enSDKCSOffline = 0, enumSDKConnectionStateOnline = 1 }

	/// <summary>
	/// Value of the handling attribute.
	/// </summary>
	public enum enumSDKAccessHandling { SDK_ACCESS_READONLY = 1 }

	public enum enumSDKAsyncStatus { ackTODO = 0 }

	public enum enumSDKQueryDisconnectResult { enSDKQueryDisconnectAllowed = 0 }

	/// <summary>
	/// The SDK manager a GUI module gets in ISDKModule.Initialize.
	/// </summary>
	public interface ISDKManager
	{
		ISDKDDProcessing DDProcessing { get; }
		ISDKDDInformation DDInformation { get; }

		/// <summary>
		/// The id of a variable, menu or method; null when unknown.
		/// </summary>
		ISDKDDObjectID GetObjectID(enumSDKAccessType accessType, string name);

		/// <summary>
		/// Connects a module (e.g. "LabelModule"); finishes asynchronously, once, on status.
		/// </summary>
		void RequestModule(string name, ISDKAsyncStatus status);

		/// <summary>
		/// Closes a GUI module.
		/// </summary>
		void DestroyModule(string moduleId);
	}

	/// <summary>
	/// Device description information.
	/// </summary>
	public interface ISDKDDInformation
	{
		/// <summary>
		/// Directory of the device and diagnosis data.
		/// </summary>
		string DataPath { get; }
	}

	/// <summary>
	/// Menu processing: a value is written as StartMenu, EnterMenuObject, ExecuteMenuObject, ExitMenuObject, ExitMenu.
	/// </summary>
	public interface ISDKDDProcessing
	{
		void StartMenu(ISDKDDObjectID menu, ISDKAsyncStatus status);
		void EnterMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, ISDKAsyncStatus status);
		void ExecuteMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, object value, ISDKAsyncStatus status);
		void ExitMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, ISDKAsyncStatus status);
		void ExitMenu(ISDKDDObjectID menu, ISDKAsyncStatus status);
	}

	/// <summary>
	/// An opaque object id.
	/// </summary>
	public interface ISDKDDObjectID
	{
	}

	public interface ISDKAsyncStatus
	{
		object WorkerData { get; set; }
		object Result { get; set; }
		object OwnerData { get; set; }
		string ErrorInformation { get; set; }
		enumSDKAsyncStatus Status { get; set; }
	}

	/// <summary>
	/// The label module (texts, item lists); opaque here.
	/// </summary>
	public interface ISDKLabelModule
	{
	}

	/// <summary>
	/// Shows messages in the frame.
	/// </summary>
	public interface ISDKUserInteraction
	{
		void ErrorMessage(string moduleId, string text);
	}

	/// <summary>
	/// A GUI module as the SDK manager drives it.
	/// </summary>
	public interface ISDKModule
	{
		void Initialize(string moduleID, int lFunctionId, string bstrInitialization, ISDKManager pSDKManager);
		enumSDKQueryDisconnectResult QueryDisconnect();
		void Disconnect();
		void OnConnectionStatusChange(string BusID, enumSDKConnectionState iStatus);
		void OnLanguageIDChange(string bstrNewLanguageID);
		enumSDKQueryDisconnectResult QueryDestroyModule(string moduleID);
		void LockGUI();
		void UnlockGUI();
		object GetPersistentData();
		void SetPersistentData(object varData);
		bool OnIdle(int lCount);
		bool OnPrint(ref object PrintData, int lType);
		object GetModuleKey();
		bool OnFdtPrint(ref string xmlDocument);
	}
}
