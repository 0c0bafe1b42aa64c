using System;
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace SELBERO.BaseUI.Classes
{
	/// <summary>
	/// The callback a control hands to its SDK observers: forwards attribute and label-module updates
	/// to the delegates it was given, on the thread the update comes on. After Dispose late updates are
	/// ignored, which breaks the circular link between the SDK and the control.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ObserverCallbackHelper : IXPObserverCallback, IXPLabelModuleObserverCallback, IDisposable
	{
		private OnObserverUpdateDelegate m_OnObserverUpdate;
		private OnLabelObserverUpdateDelegate m_OnLabelObserverUpdate;

		/// <summary>
		/// A helper for attribute updates only.
		/// </summary>
		/// <param name="onObserverUpdate">Receives the attribute updates.</param>
		public ObserverCallbackHelper(OnObserverUpdateDelegate onObserverUpdate) : this(onObserverUpdate, null)
		{
		}

		/// <summary>
		/// A helper for attribute and label-module updates.
		/// </summary>
		/// <param name="onObserverUpdate">Receives the attribute updates; may be null.</param>
		/// <param name="onLabelObserverUpdate">Receives the label-module updates; may be null.</param>
		public ObserverCallbackHelper(OnObserverUpdateDelegate onObserverUpdate, OnLabelObserverUpdateDelegate onLabelObserverUpdate)
		{
			m_OnObserverUpdate = onObserverUpdate;
			m_OnLabelObserverUpdate = onLabelObserverUpdate;
		}

		/// <summary>
		/// An attribute of an observed variable changed.
		/// </summary>
		public void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			OnObserverUpdateDelegate update = m_OnObserverUpdate;
			if (update != null)
			{
				update(iVariable, enObserver, newValue);
			}
		}

		/// <summary>
		/// A label-module text or item list of an observed variable changed.
		/// </summary>
		public void OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			OnLabelObserverUpdateDelegate update = m_OnLabelObserverUpdate;
			if (update != null)
			{
				update(iVariable, enObserver, newValue);
			}
		}

		/// <summary>
		/// Drops the delegates; later updates are ignored.
		/// </summary>
		public void Dispose()
		{
			m_OnObserverUpdate = null;
			m_OnLabelObserverUpdate = null;
		}
	}
}
