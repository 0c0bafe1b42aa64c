/*
 * Stand-in for the vendor's SDK manager component (XPComponent.CustomSDK1Manager.XPCustomManager)
 * that the DTM registers as "SDKManager": the GUI's view of the DTM's data. It serves the variables,
 * labels and item lists of the IXPDataProvider the DTM attaches, writes values through it, hands
 * out the label module, keeps the local variables __DDC__FDTUserLevel and __DDC__DATASETLOCKSTATE,
 * and tells the observers of every change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace XPComponent.CustomSDK1Manager
{
	/// <summary>
	/// The DTM's data as the SDK manager serves it.
	/// </summary>
	public interface IXPDataProvider
	{
		string DataPath { get; }

		/// <summary>
		/// Raised with the name of a variable whose value (false) or validity or handling (true) changed.
		/// </summary>
		event Action<string, bool> Changed;

		bool IsKnown(string name);
		bool TryGetAttribute(string variable, enumSDKStdAttributeObserver attribute, out object value);
		bool TryGetLabel(string name, enumLabelModuleObserverType type, string languageId, out object value);

		/// <summary>
		/// Writes a value (null: runs the variable as a method, e.g. a button); true if accepted.
		/// </summary>
		bool Write(string variable, object value);

		object GetModule(string name);
		void ErrorMessage(string text);
		void DestroyModule(string moduleId);
	}

	public class XPCustomManager : ISDKManager, ISDKDDProcessing, ISDKDDInformation, ISDKUserInteraction, IXPAttributeSource
	{
		public const string CUSERLEVEL = "__DDC__FDTUserLevel";
		public const string CDATASETLOCK = "__DDC__DATASETLOCKSTATE";

		/// <summary>
		/// Id of a variable or menu: its name.
		/// </summary>
		private class ObjectID : ISDKDDObjectID
		{
			public readonly string Name;
			public ObjectID(string name) { Name = name; }
		}

		private readonly Dictionary<string, object> m_Locals = new Dictionary<string, object>();
		private IXPDataProvider m_Provider;

		public XPCustomManager()
		{
			m_Locals[CUSERLEVEL] = 4;
			m_Locals[CDATASETLOCK] = 0;
		}

		public event Action<string, bool> AttributesChanged;

		/// <summary>
		/// Serves the data of provider from now on.
		/// </summary>
		public void Attach(IXPDataProvider provider)
		{
			if (m_Provider != null)
				m_Provider.Changed -= OnChanged;
			m_Provider = provider;
			provider.Changed += OnChanged;
		}

		/// <summary>
		/// Sets a local variable (user level, data set lock) and tells its observers.
		/// </summary>
		public void SetLocalValue(string name, object value)
		{
			lock (m_Locals)
				m_Locals[name] = value;
			OnChanged(name, false);
		}

		private void OnChanged(string name, bool attributes)
		{
			Action<string, bool> handler = AttributesChanged;
			if (handler != null)
				handler(name, attributes);
		}

		#region ISDKManager, ISDKDDInformation, ISDKUserInteraction

		public ISDKDDProcessing DDProcessing { get { return this; } }
		public ISDKDDInformation DDInformation { get { return this; } }
		public string DataPath { get { return m_Provider == null ? "" : m_Provider.DataPath; } }

		public ISDKDDObjectID GetObjectID(enumSDKAccessType accessType, string name)
		{
			bool local;
			lock (m_Locals)
				local = m_Locals.ContainsKey(name ?? "");
			return (local || (m_Provider != null && m_Provider.IsKnown(name))) ? new ObjectID(name) : null;
		}

		/// <summary>
		/// Completes status once, on another thread, with the module (null and failure if unknown).
		/// </summary>
		public void RequestModule(string name, ISDKAsyncStatus status)
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				object module = m_Provider == null ? null : m_Provider.GetModule(name);
				Complete(status, module, module != null);
			});
		}

		public void DestroyModule(string moduleId)
		{
			if (m_Provider != null)
				m_Provider.DestroyModule(moduleId);
		}

		public void ErrorMessage(string moduleId, string text)
		{
			if (m_Provider != null)
				m_Provider.ErrorMessage(text);
		}

		#endregion

		#region ISDKDDProcessing

		public void StartMenu(ISDKDDObjectID menu, ISDKAsyncStatus status) { Complete(status, null, true); }
		public void EnterMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, ISDKAsyncStatus status) { Complete(status, null, true); }
		public void ExitMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, ISDKAsyncStatus status) { Complete(status, null, true); }
		public void ExitMenu(ISDKDDObjectID menu, ISDKAsyncStatus status) { Complete(status, null, true); }

		/// <summary>
		/// Writes value into the variable obj (null: runs it as a method) and completes status.
		/// </summary>
		public void ExecuteMenuObject(ISDKDDObjectID menu, ISDKDDObjectID obj, object value, ISDKAsyncStatus status)
		{
			ObjectID id = obj as ObjectID;
			bool done = false;
			if (id != null)
			{
				bool local;
				lock (m_Locals)
					local = m_Locals.ContainsKey(id.Name);
				if (local)
				{
					SetLocalValue(id.Name, value);
					done = true;
				}
				else if (m_Provider != null)
					done = m_Provider.Write(id.Name, value);
			}
			Complete(status, value, done);
		}

		#endregion

		#region IXPAttributeSource

		public bool TryGetAttribute(enumSDKAccessType accessType, string variable, enumSDKStdAttributeObserver attribute, out object value)
		{
			lock (m_Locals)
				if (m_Locals.TryGetValue(variable ?? "", out value))
					return true;
			value = null;
			return m_Provider != null && m_Provider.TryGetAttribute(variable, attribute, out value);
		}

		public bool TryGetLabel(string variable, enumLabelModuleObserverType type, string languageId, out object value)
		{
			value = null;
			return m_Provider != null && m_Provider.TryGetLabel(variable, type, languageId, out value);
		}

		#endregion

		private static void Complete(ISDKAsyncStatus status, object value, bool success)
		{
			CWBaseAsyncStatus async = status as CWBaseAsyncStatus;
			if (async != null)
				async.Complete(value, success);
			else if (status != null)
			{
				status.Result = value;
				status.ErrorInformation = success ? "" : "refused";
			}
		}
	}
}
