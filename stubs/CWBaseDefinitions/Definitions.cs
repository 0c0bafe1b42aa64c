/*
 * Stand-in for the vendor's CWBaseDefinitions library: the shared FDT enumerations, delegates and
 * the base of all communication transactions that the DTM framework and the DTM use.
 */
using System;

namespace CWBaseDefinitions
{
	/// <summary>
	/// Datasets of the business object. IOLINK_DATASET_STANDARD is the FDT standard dataset and serves the WRITE objects.
	/// </summary>
	public enum DATASET { WRITE, ENDAT, IOLINK_DATASET_STANDARD }

	/// <summary>
	/// Handling of a variable; READONLY equals the SDK's read-only handling value 1.
	/// </summary>
	public enum HANDLING { DEFAULT = 0, READONLY = 1 }

	/// <summary>
	/// Modules named in trace output.
	/// </summary>
	public enum TRACE_MODULE { CLIENT, TRC_DTM, TRC_COMM, TRC_BO }

	/// <summary>
	/// Frame export of the DTM's data.
	/// </summary>
	public enum EXPORT { EXPORT_DISABLED, EXPORT_ENABLED }

	public enum MSGBOXTYPE { INFORMATION, QUESTION, WARNING, ERROR }
	public enum MSGBOXBTNGROUP { OK, OKCANCEL, YESNO, YESNOCANCEL }
	public enum MSGBOXBTN { OK, CANCEL, YES, NO }

	/// <summary>
	/// Life cycle states of the DTM as the frame drives it.
	/// </summary>
	public enum FDT_STATE { FDT_STATE_CREATED, FDT_STATE_CONFIGURED, FDT_STATE_ACTIVATED, FDT_STATE_RELEASED }

	public enum DTMACCESS { DTM_ACCESS_SINGLE, DTM_ACCESS_MULTIPLE }
	public enum LANGUAGE_ID { LID_ENGLISH, LID_GERMAN }
	public enum COMMTYPE { COMMTYPE_PERIODICAL, COMMTYPE_ACYCLIC }
	public enum APPLIDS { APPLIDS_IOLINK_DTM_SHOW_DIALOG, APPLIDS_FDT_ONLINE_PARAMETERIZE, APPLIDS_FDT_OFFLINE_PARAMETERIZE }

	[Flags]
	public enum STATUS { STATUS_NONE = 0, STATUS_LIVELIST = 1, STATUS_OPVIEW = 2 }

	[Flags]
	public enum FEATURE { FEATURE_NONE = 0, FEATURE_SHOW = 1, FEATURE_DOWNLOAD = 2 }

	/// <summary>
	/// Result of a communication transaction apart from the protocol's own error codes.
	/// </summary>
	public enum CommunicationError { NONE, NOT_CONNECTED, TIMEOUT, PROTOCOL_ERROR, ABORTED }

	public delegate void DelegateStateChanged(FDT_STATE oldState, FDT_STATE newState);
	public delegate void DelegateActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances);

	/// <summary>
	/// Base of every transaction sent over a communication channel.
	/// </summary>
	public class BaseTransactionInfo
	{
		/// <summary>
		/// Reference of the communication the transaction runs on.
		/// </summary>
		public string CommunicationReference;

		/// <summary>
		/// Error of the channel; NONE when the device answered.
		/// </summary>
		public CommunicationError CommError = CommunicationError.NONE;

		/// <summary>
		/// Free object of the requester, handed back with the response.
		/// </summary>
		public object Tag;
	}
}
