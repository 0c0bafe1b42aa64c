/*
 * Stand-in for the vendor's SDK module wrapper (CWGenericSDKModule.Wrappers.CSDKModuleWrapper): the
 * object a GUI hands out as its SDK module; it forwards the ISDKModule calls to the module on the
 * GUI thread of the control that marshals for it.
 */
using System;
using System.ComponentModel;
using SDKTYPELIBLib;

namespace CWGenericSDKModule.Wrappers
{
	public class CSDKModuleWrapper : ISDKModule, IDisposable
	{
		public CSDKModuleWrapper(ISDKModule module, ISynchronizeInvoke invoker)
		{
			Module = module;
			Invoker = invoker;
		}

		public ISDKModule Module { get; private set; }
		public ISynchronizeInvoke Invoker { get; private set; }

		public void Dispose()
		{
			Module = null;
			Invoker = null;
		}

		private T Call<T>(Func<ISDKModule, T> call)
		{
			ISDKModule module = Module;
			ISynchronizeInvoke invoker = Invoker;
			if (module == null)
				return default(T);
			if (invoker != null && invoker.InvokeRequired)
				return (T)invoker.Invoke(call, new object[] { module });
			return call(module);
		}

		private void Call(Action<ISDKModule> call)
		{
			Call<object>(delegate(ISDKModule m) { call(m); return null; });
		}

		public void Initialize(string moduleID, int lFunctionId, string bstrInitialization, ISDKManager pSDKManager) { Call(m => m.Initialize(moduleID, lFunctionId, bstrInitialization, pSDKManager)); }
		public enumSDKQueryDisconnectResult QueryDisconnect() { return Call(m => m.QueryDisconnect()); }
		public void Disconnect() { Call(m => m.Disconnect()); }
		public void OnConnectionStatusChange(string BusID, enumSDKConnectionState iStatus) { Call(m => m.OnConnectionStatusChange(BusID, iStatus)); }
		public void OnLanguageIDChange(string bstrNewLanguageID) { Call(m => m.OnLanguageIDChange(bstrNewLanguageID)); }
		public enumSDKQueryDisconnectResult QueryDestroyModule(string moduleID) { return Call(m => m.QueryDestroyModule(moduleID)); }
		public void LockGUI() { Call(m => m.LockGUI()); }
		public void UnlockGUI() { Call(m => m.UnlockGUI()); }
		public object GetPersistentData() { return Call(m => m.GetPersistentData()); }
		public void SetPersistentData(object varData) { Call(m => m.SetPersistentData(varData)); }
		public bool OnIdle(int lCount) { return Call(m => m.OnIdle(lCount)); }
		public bool OnPrint(ref object PrintData, int lType) { return false; }
		public object GetModuleKey() { return Call(m => m.GetModuleKey()); }
		public bool OnFdtPrint(ref string xmlDocument) { return false; }
	}
}
