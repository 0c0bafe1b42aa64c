/*
 * Stand-in for the vendor's COM interface library CWBASEINTERFACESLib: the handshake between a DTM
 * and its GUI control (GUI connector, informer for the status bar, license display, SDK module provider).
 */
namespace CWBASEINTERFACESLib
{
	/// <summary>
	/// Implemented by a DTM that hands its GUI controls a connector.
	/// </summary>
	public interface ICWGUIConnProvider
	{
		ICWGUIConnector GetGuiConnector();
	}

	/// <summary>
	/// The DTM's side of a GUI control.
	/// </summary>
	public interface ICWGUIConnector
	{
		/// <summary>
		/// False when the handshake fails.
		/// </summary>
		bool OnInit(string invokeId, string functionCall);
		bool OnPrepareToRelease(string invokeId);

		/// <summary>
		/// The GUI control exists; the DTM gets its SDK module through ISDKModuleProvider.
		/// </summary>
		bool OnInnerControlCreated(string invokeId, object control);
	}

	public interface ICWGUIConnector2 : ICWGUIConnector
	{
		void SetGuiInformer(string invokeId, ICWGUIInformer informer);
	}

	/// <summary>
	/// Status and lock display of a GUI control; calls may arrive on any thread.
	/// </summary>
	public interface ICWGUIInformer
	{
		void SetCustomLock(byte colBGRed, byte colBGGreen, byte colBGBlue, string bstrImagePath, bool bTransparent);
		void SetStatusPart(int iPart, int idIcon, string bstrText);
		void SetCustomStatusPart(int iPart, string bstrIconPath, string bstrText, int nWidth);
		void OnStateChanged(int iState);
		void SetLock(bool bLock);
	}

	public interface ICWGUILicense
	{
		void SetLicenseStatus(bool bShowStatus, int iStatusHeight, bool bUseExternBitmap, string bstrImagePath, int iTextXPos, string bstrText, int colFGRed, int colFGGreen, int colFGBlue, int colBGRed, int colBGGreen, int colBGBlue, string strFontName, int iFontHeight, bool bBold, bool bItalic);
	}

	/// <summary>
	/// Hands out a GUI's SDK module.
	/// </summary>
	public interface ISDKModuleProvider
	{
		object GetSDKModuleInterface();
	}
}
