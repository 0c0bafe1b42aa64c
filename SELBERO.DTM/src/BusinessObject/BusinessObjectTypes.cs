/*
 * Kinds the business object gives its variables, and the sink of transaction responses.
 */
using CWBaseDefinitions;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// Whether a variable is stored with the DTM's persistent data.
	/// </summary>
	public enum PERSISTENT { NONE, FULL }

	/// <summary>
	/// Read-only handling of a variable: never, always, or set at run time.
	/// </summary>
	public enum enumReadOnlyHandling { NEVER, ALWAYS, DYNAMIC }

	/// <summary>
	/// Relation of a variable to the device; NO_DEVICE variables are the DTM's own.
	/// </summary>
	public enum enumExtensionVariable { DEVICE, NO_DEVICE }

	/// <summary>
	/// Receives the answer of an asynchronous transaction.
	/// </summary>
	public interface INotifyTransactionResponse
	{
		void OnTransactionResponse(BaseTransactionInfo TInfo);
	}
}
