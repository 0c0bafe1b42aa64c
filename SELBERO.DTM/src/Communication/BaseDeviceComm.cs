/*
 * Base of the communication module of a DTM: its configuration, the business object and DTM it
 * serves, the communication reference and the requests the business object sends through it.
 */
using CWBaseDefinitions;
using CWGenericBase;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.Dtm;

namespace SELBERO.DTM.Communication
{
	/// <summary>
	/// Settings of the communication.
	/// </summary>
	public class CommConfiguration
	{
		/// <summary>
		/// Connect to the device directly when the channel is set.
		/// </summary>
		public bool DirectConnect;
	}

	/// <summary>
	/// Decides on connecting whether the device on the channel may be used.
	/// </summary>
	public abstract class ConnectValidator
	{
		protected ConnectValidator(BaseDTM dtm)
		{
			DTMModule = dtm;
		}

		public BaseDTM DTMModule { get; private set; }

		/// <summary>
		/// Checks the device's identification; false refuses the connection with message.
		/// </summary>
		public abstract bool Validate(byte[] identification, out string message);
	}

	/// <summary>
	/// Communication module of a DTM.
	/// </summary>
	public abstract class BaseDeviceComm
	{
		private readonly CommConfiguration m_Configuration = new CommConfiguration();

		public CommConfiguration Configuration { get { return m_Configuration; } }
		public BaseBo BOModule { get; private set; }
		public BaseDTM DTMModule { get; private set; }

		/// <summary>
		/// Reference of the current communication, null while not connected.
		/// </summary>
		public string CommunicationReference { get; protected set; }

		internal void Attach(BaseDTM dtm, BaseBo bo)
		{
			DTMModule = dtm;
			BOModule = bo;
		}

		/// <summary>
		/// Supplies the converter and the validator used when connecting.
		/// </summary>
		protected abstract void GetCommunicationHelpers(out CWBaseXMLConverter xmlconverter, out ConnectValidator connectvalidator);

		/// <summary>
		/// Sends a transaction; the answer is handed to requester.OnTransactionResponse.
		/// </summary>
		public abstract void TransactionRequest(BaseTransactionInfo transaction, INotifyTransactionResponse requester);

		/// <summary>
		/// Ends the connection to the device.
		/// </summary>
		public abstract void DisconnectRequest();

		/// <summary>
		/// Takes the frame's channel to the device; connects at once with DirectConnect.
		/// </summary>
		public abstract bool SetChannel(IFdtCommunication channel);

		/// <summary>
		/// Reads the device's parameters into the DTM; false while not connected.
		/// </summary>
		public abstract bool PerformUpload();

		/// <summary>
		/// Writes the DTM's parameters into the device; false while not connected.
		/// </summary>
		public abstract bool PerformDownload();
	}
}
