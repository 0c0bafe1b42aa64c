/*
 * Stand-in for the vendor's SDK module wrapper (CWGenericSDKModule.Wrappers.CSDKModuleWrapper): the
 * object a GUI hands out as its SDK module; it keeps the module and the control that marshals to the GUI thread.
 */
using System;
using System.ComponentModel;
using SDKTYPELIBLib;

namespace CWGenericSDKModule.Wrappers
{
	public class CSDKModuleWrapper : IDisposable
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
	}
}
