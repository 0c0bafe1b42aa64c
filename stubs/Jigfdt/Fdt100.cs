/*
 * Stand-in for the FDT 1.x interop assembly (Jigfdt.Fdt100): the interfaces a frame application
 * calls on a DTM and on its ActiveX GUI, and the frame's own container interface the DTM calls back.
 */
namespace Jigfdt.Fdt100
{
	/// <summary>
	/// Services of the frame application for one DTM.
	/// </summary>
	public interface IFdtContainer
	{
		void OnInvokedFunctionFinished(string systemTag, string invokeId, bool success);
		void OnErrorMessage(string systemTag, string message);

		/// <summary>
		/// Asks the user; returns the name of the chosen button (OK, CANCEL, YES, NO).
		/// </summary>
		string UserDialog(string systemTag, string message, string type, string buttons, string defaultButton);

		/// <summary>
		/// Asks for a file name to save (save = true) or open; "" when cancelled.
		/// </summary>
		string FileDialog(string systemTag, bool save, string extension);

		/// <summary>
		/// The DTM asks the frame to close the GUI of a function it opened.
		/// </summary>
		void CloseActiveXControlRequest(string systemTag, string invokeId);
	}

	public interface IDtm
	{
		bool Environment(string systemTag, IFdtContainer container);
		bool InitNew(string deviceType);
		string GetFunctions(string operationState);
		bool InvokeFunctionRequest(string invokeId, string functionCall);
		bool PrepareToRelease();

		/// <summary>
		/// Hands the DTM the channel to its device (an IO-Link master port).
		/// </summary>
		bool SetCommunication(IFdtCommunication communication);
		bool ReleaseCommunication();

		/// <summary>
		/// Language of the DTM and its GUIs ("en", "de", ...).
		/// </summary>
		bool SetLanguage(string languageId);
	}

	/// <summary>
	/// A communication channel of the frame: requests and answers are XML.
	/// </summary>
	public interface IFdtCommunication
	{
		/// <summary>
		/// Connects to the device; the answer identifies it. Events arrive at callback while connected.
		/// </summary>
		string ConnectRequest(IFdtCommunicationEvents callback, string systemTag);
		string TransactionRequest(string requestXml);
		void DisconnectRequest();
	}

	/// <summary>
	/// Receives what the device reports by itself.
	/// </summary>
	public interface IFdtCommunicationEvents
	{
		void OnEvents(string eventsXml);
	}

	/// <summary>
	/// Upload of the device's parameters into the DTM and download of the DTM's parameters into the device.
	/// </summary>
	public interface IDtmOnlineParameter
	{
		bool UploadRequest(string invokeId);
		bool DownloadRequest(string invokeId);
	}

	public interface IDtmInformation
	{
		string GetInformation(string request);
	}

	public interface IDtmInformation2
	{
		string GetDeviceIdentificationInformation(string request, string protocolId);
	}

	public interface IDtmParameter
	{
		string GetParameters(string parameterPath);
		bool SetParameters(string parameterPath, string xmlDocument);
	}

	public interface IDtmDocumentation
	{
		string GetDocumentation(string functionCall);
	}

	/// <summary>
	/// Persistence of a DTM instance in the frame's project.
	/// </summary>
	public interface IDtmPersistXml
	{
		bool Load(string xml);
		string Save();
	}

	public interface IDtmActiveXControl
	{
		bool Init(string invokeId, string functionCall, IDtm dtm);
		bool PrepareToRelease();
	}
}
