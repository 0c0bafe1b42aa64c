/*
 * Stand-in for the vendor's CWGenericBase library: CWGenericDataType is one variable of a dataset
 * (value, unit, validity, handling, allowed enum values) that tells its observers of every change;
 * CWBaseXMLConverter is the base of the converters between transactions and a channel's XML.
 */
using System;
using System.Globalization;
using CWBaseDefinitions;

namespace CWGenericBase
{
	public delegate void DelegateValueChanged(CWGenericDataType Changed);

	/// <summary>
	/// One variable of one dataset. Assigned values are converted to the type of the initial value.
	/// </summary>
	public class CWGenericDataType
	{
		private readonly object m_Lock = new object();
		private readonly Type m_Type;
		private object m_Value;
		private bool m_Validity = true;
		private HANDLING m_Handling = HANDLING.DEFAULT;
		private int[] m_ValidEnums;

		public CWGenericDataType(int id, string name, DATASET dataSet, object value, string unit)
		{
			ID = id; Name = name; DataSet = dataSet; Unit = unit ?? "";
			m_Value = value;
			m_Type = value == null ? typeof(string) : value.GetType();
		}

		public int ID { get; private set; }
		public string Name { get; private set; }
		public DATASET DataSet { get; private set; }
		public string Unit { get; private set; }

		/// <summary>
		/// Raised after every accepted assignment of Value.
		/// </summary>
		public event DelegateValueChanged ValueChanged;

		/// <summary>
		/// Raised after Validity or Handling changed.
		/// </summary>
		public event DelegateValueChanged AttributeChanged;

		public object Value
		{
			get { lock (m_Lock) return m_Value; }
			set
			{
				object converted;
				if (!TryConvert(value, out converted))
					return;
				lock (m_Lock) m_Value = converted;
				DelegateValueChanged handler = ValueChanged;
				if (handler != null)
					handler(this);
			}
		}

		public int Int
		{
			get { try { return Convert.ToInt32(Value, CultureInfo.InvariantCulture); } catch { return 0; } }
		}

		public float Float
		{
			get { try { return Convert.ToSingle(Value, CultureInfo.InvariantCulture); } catch { return 0f; } }
		}

		public string String
		{
			get { return Convert.ToString(Value, CultureInfo.InvariantCulture) ?? ""; }
		}

		public bool Validity
		{
			get { return m_Validity; }
			set { m_Validity = value; OnAttributeChanged(); }
		}

		public HANDLING Handling
		{
			get { return m_Handling; }
			set { m_Handling = value; OnAttributeChanged(); }
		}

		/// <summary>
		/// Sets the allowed values of an enumerated variable; null allows any value.
		/// </summary>
		public void SetValidEnums(int[] values)
		{
			m_ValidEnums = values;
		}

		/// <summary>
		/// Converts value to the variable's type; false when it can't be converted or is no allowed enum value.
		/// </summary>
		public bool TryConvert(object value, out object converted)
		{
			converted = null;
			try
			{
				if (m_Type == typeof(string))
					converted = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
				else if (value is string)
				{
					string s = ((string)value).Trim().Replace(',', '.');
					if (m_Type == typeof(float) || m_Type == typeof(double))
						converted = Convert.ChangeType(double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), m_Type, CultureInfo.InvariantCulture);
					else
						converted = Convert.ChangeType(s, m_Type, CultureInfo.InvariantCulture);
				}
				else
					converted = Convert.ChangeType(value, m_Type, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return false;
			}
			if (m_ValidEnums != null && converted is int && Array.IndexOf(m_ValidEnums, (int)converted) < 0)
				return false;
			return true;
		}

		private void OnAttributeChanged()
		{
			DelegateValueChanged handler = AttributeChanged;
			if (handler != null)
				handler(this);
		}
	}

	/// <summary>
	/// Base of the converters between transactions and a communication channel's XML.
	/// </summary>
	public abstract class CWBaseXMLConverter
	{
		/// <summary>
		/// XML request of the channel for a transaction.
		/// </summary>
		public abstract string ToRequestXml(BaseTransactionInfo transaction);

		/// <summary>
		/// Fills the transaction's answer from the channel's XML response.
		/// </summary>
		public abstract void FromResponseXml(BaseTransactionInfo transaction, string responseXml);
	}
}
