/*
 * Stand-in for the vendor's SDK helper library (CWGenericSDKModule): the component manager a GUI
 * registers its observers with, the three observer kinds and their callback interfaces.
 * Once initialised with an SDK manager that is an IXPAttributeSource, the manager delivers each
 * component's attributes once for the current state and again on every change, from any thread.
 * Enum members: one name for each kind of notice the callers observe.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SDKTYPELIBLib;

namespace CWGenericSDKModule
{
	/// <summary>
	/// What a label-module observer reports.
	/// </summary>
	public enum enumLabelModuleObserverType
	{
		/// <summary>Label text (string).</summary>
		LABELOBSERVER_TEXT = 0,
		/// <summary>Enum item list, "data=label|data=label|...".</summary>
		LABELOBSERVER_ENUMERATION = 1,
		/// <summary>Value formatted by the label module.</summary>
		enumSDKLabelObserverValue = 2,
		/// <summary>Item index and new-values notices; not delivered here.</summary>
		LabelModuleObserver_NewValues = 3
	}

	/// <summary>
	/// Value of the handling attribute.
	/// </summary>
	public enum enumSDKWritability { SDKWritability_ReadOnly = 1 }

	/// <summary>
	/// Receives attribute updates of a CWSingleObserver.
	/// </summary>
	public interface IXPObserverCallback
	{
		void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
	}

	/// <summary>
	/// Receives label-module updates of a CWLabelModuleObserver.
	/// </summary>
	public interface IXPLabelModuleObserverCallback
	{
		void OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
	}

	/// <summary>
	/// A component registered with a component manager.
	/// </summary>
	public interface IXPComponent
	{
	}

	public interface IXPComponentManager
	{
		/// <summary>
		/// Binds the manager to the SDK manager and label module (may be null).
		/// </summary>
		void Initialize(ISDKManager sdkManager, ISDKLabelModule labelModule, string languageId);
		void AddComponent(string key, IXPComponent component);
		void RemoveComponent(string key);
		void OnLanguageIDChange(string languageId);

		/// <summary>
		/// Drops every component and the SDK manager.
		/// </summary>
		void Release();
	}

	/// <summary>
	/// Keeps the components of one GUI module by key; a key added again replaces its component.
	/// </summary>
	/// <summary>
	/// What an SDK manager offers the observers: the attributes of its variables and their changes.
	/// </summary>
	public interface IXPAttributeSource
	{
		/// <summary>
		/// Raised with the name of a variable whose value (false) or validity or handling (true) changed.
		/// </summary>
		event System.Action<string, bool> AttributesChanged;

		bool TryGetAttribute(enumSDKAccessType accessType, string variable, enumSDKStdAttributeObserver attribute, out object value);
		bool TryGetLabel(string variable, enumLabelModuleObserverType type, string languageId, out object value);
	}

	public class CWComponentManager : IXPComponentManager
	{
		private readonly Dictionary<string, IXPComponent> m_Components = new Dictionary<string, IXPComponent>();
		private IXPAttributeSource m_Source;

		public ISDKManager SDKManager { get; private set; }
		public ISDKLabelModule LabelModule { get; private set; }
		public string LanguageId { get; private set; }

		public void Initialize(ISDKManager sdkManager, ISDKLabelModule labelModule, string languageId)
		{
			SDKManager = sdkManager;
			LabelModule = labelModule;
			LanguageId = languageId;
			m_Source = sdkManager as IXPAttributeSource;
			if (m_Source != null)
				m_Source.AttributesChanged += OnAttributesChanged;
			Deliver(null, true);
		}

		public void AddComponent(string key, IXPComponent component)
		{
			lock (m_Components)
				m_Components[key] = component;
			Deliver(component, true);
		}

		public void RemoveComponent(string key)
		{
			lock (m_Components)
				m_Components.Remove(key);
		}

		public void OnLanguageIDChange(string languageId)
		{
			LanguageId = languageId;
			Deliver(null, true);
		}

		public void Release()
		{
			if (m_Source != null)
				m_Source.AttributesChanged -= OnAttributesChanged;
			m_Source = null;
			lock (m_Components)
				m_Components.Clear();
			SDKManager = null;
			LabelModule = null;
		}

		private void OnAttributesChanged(string variable, bool attributes)
		{
			List<IXPComponent> all;
			lock (m_Components)
				all = new List<IXPComponent>(m_Components.Values);
			foreach (IXPComponent c in all)
			{
				CWSingleObserver single = c as CWSingleObserver;
				CWControlObserver control = c as CWControlObserver;
				if ((single != null && single.Variable == variable) || (control != null && control.Variable == variable))
					Deliver(c, false, attributes);
			}
		}

		/// <summary>
		/// Hands the current attributes to one component (all when null); labels only when withLabels.
		/// A change (not withLabels) hands on validity and handling alone after an attribute change,
		/// the other attributes alone after a value change.
		/// </summary>
		private void Deliver(IXPComponent component, bool withLabels, bool attributes = false)
		{
			IXPAttributeSource source = m_Source;
			if (source == null)
				return;
			List<IXPComponent> targets = new List<IXPComponent>();
			if (component != null)
				targets.Add(component);
			else
				lock (m_Components)
					targets.AddRange(m_Components.Values);

			foreach (IXPComponent c in targets)
			{
				object value;
				CWSingleObserver single = c as CWSingleObserver;
				CWLabelModuleObserver label = c as CWLabelModuleObserver;
				CWControlObserver control = c as CWControlObserver;
				if (single != null)
				{
					foreach (enumSDKStdAttributeObserver a in single.Attributes)
						if ((withLabels || attributes == (a == enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE || a == enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY))
							&& source.TryGetAttribute(single.AccessType, single.Variable, a, out value))
							single.Callback.OnUpdate(single.Id, a, value);
				}
				else if (label != null && withLabels)
				{
					foreach (enumLabelModuleObserverType t in label.Types)
						if (source.TryGetLabel(label.Variable, t, LanguageId, out value))
							label.Callback.OnUpdate(label.Id, t, value);
				}
				else if (control != null)
				{
					object unit;
					if (control.ValueControl != null && !attributes && source.TryGetAttribute(control.AccessType, control.Variable, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, out value))
					{
						source.TryGetAttribute(control.AccessType, control.Variable, enumSDKStdAttributeObserver.SDKOBSERVER_UNIT, out unit);
						SetText(control.ValueControl, (value + " " + unit).Trim());
					}
					if (control.LabelControl != null && withLabels && source.TryGetLabel(control.Variable, enumLabelModuleObserverType.LABELOBSERVER_TEXT, LanguageId, out value))
						SetText(control.LabelControl, (string)value);
				}
			}
		}

		private static void SetText(Control control, string text)
		{
			if (control.InvokeRequired)
				control.BeginInvoke(new MethodInvoker(delegate { control.Text = text; }));
			else
				control.Text = text;
		}
	}

	public class CWSingleObserver : IXPComponent
	{
		public CWSingleObserver(enumSDKAccessType accessType, string variable, IXPObserverCallback callback, int id, params enumSDKStdAttributeObserver[] attributes)
		{
			AccessType = accessType;
			Variable = variable;
			Callback = callback;
			Id = id;
			Attributes = attributes;
		}

		public enumSDKAccessType AccessType { get; }
		public string Variable { get; }
		public IXPObserverCallback Callback { get; }
		public int Id { get; }
		public enumSDKStdAttributeObserver[] Attributes { get; }
	}

	/// <summary>
	/// Observes the label module's texts of one variable in a scope ("GLOBAL").
	/// </summary>
	public class CWLabelModuleObserver : IXPComponent
	{
		public CWLabelModuleObserver(enumSDKAccessType accessType, string scope, string variable, IXPLabelModuleObserverCallback callback, int id, params enumLabelModuleObserverType[] types)
		{
			AccessType = accessType;
			Scope = scope;
			Variable = variable;
			Callback = callback;
			Id = id;
			Types = types;
		}

		public enumSDKAccessType AccessType { get; }
		public string Scope { get; }
		public string Variable { get; }
		public IXPLabelModuleObserverCallback Callback { get; }
		public int Id { get; }
		public enumLabelModuleObserverType[] Types { get; }
	}

	/// <summary>
	/// Keeps the Text of a label control and of a value control (either may be null) up to date by itself.
	/// The two flags of each control are kept as given (the callers pass true).
	/// </summary>
	public class CWControlObserver : IXPComponent
	{
		public CWControlObserver(enumSDKAccessType accessType, string variable, Control labelControl, bool labelFlag1, bool labelFlag2, Control valueControl, bool valueFlag1, bool valueFlag2)
		{
			AccessType = accessType;
			Variable = variable;
			LabelControl = labelControl;
			LabelFlags = new bool[] { labelFlag1, labelFlag2 };
			ValueControl = valueControl;
			ValueFlags = new bool[] { valueFlag1, valueFlag2 };
		}

		public enumSDKAccessType AccessType { get; }
		public string Variable { get; }
		public Control LabelControl { get; }
		public bool[] LabelFlags { get; }
		public Control ValueControl { get; }
		public bool[] ValueFlags { get; }
	}
}
