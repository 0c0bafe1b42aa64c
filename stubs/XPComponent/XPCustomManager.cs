/*
 * Stand-in for the vendor's SDK manager component (XPComponent.CustomSDK1Manager.XPCustomManager)
 * that the DTM registers as "SDKManager".
 */
namespace XPComponent.CustomSDK1Manager
{
	public class XPCustomManager
	{
	}
}
