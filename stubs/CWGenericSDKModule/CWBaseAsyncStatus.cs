/*
 * Stand-in for the vendor's asynchronous status base (CWGenericSDKModule.CWBaseAsyncStatus): the
 * ISDKAsyncStatus handed to ISDKManager.RequestModule; a derived class learns the result in OnAsyncResult.
 * The SDK manager completes it with Complete.
 */
using SDKTYPELIBLib;

namespace CWGenericSDKModule
{
	public class CWBaseAsyncStatus : ISDKAsyncStatus
	{
		public CWBaseAsyncStatus(int asyncObjectId, object ownerData)
		{
			AsyncObjectID = asyncObjectId;
			OwnerData = ownerData;
		}

		public int AsyncObjectID { get; }
		public object WorkerData { get; set; }
		public object Result { get; set; }
		public object OwnerData { get; set; }
		public string ErrorInformation { get; set; }
		public enumSDKAsyncStatus Status { get; set; }

		/// <summary>
		/// Drops the owner data; a derived class drops its own references.
		/// </summary>
		public virtual void Release()
		{
			OwnerData = null;
		}

		/// <summary>
		/// The request finished: oValue is its result (for RequestModule, the module).
		/// </summary>
		/// <summary>
		/// Completes the request with its result.
		/// </summary>
		public void Complete(object value, bool success)
		{
			Result = value;
			OnAsyncResult(AsyncObjectID, value, success);
		}

		protected virtual void OnAsyncResult(int AsyncObjectID, object oValue, bool bSuccess)
		{
		}
	}
}
