/*
 * Checks a value against a variable of the business object before it is written.
 */
using CWBaseDefinitions;
using CWGenericBase;

namespace SELBERO.DTM.BusinessObject
{
	/// <summary>
	/// Validates values for the variables of one business object.
	/// </summary>
	public class Validator
	{
		private readonly BaseBo m_Bo;

		internal Validator(BaseBo bo)
		{
			m_Bo = bo;
		}

		/// <summary>
		/// Checks that value fits the variable's type and allowed enum values, and lies within
		/// the limits the device type sets for the variable.
		/// </summary>
		/// <param name="varId">Id of the variable.</param>
		/// <param name="value">Value to check; with convert, replaced by the converted value.</param>
		/// <param name="valid">Result of the check.</param>
		/// <param name="convert">True to hand back the converted value.</param>
		/// <param name="message">Unused context of the caller.</param>
		/// <returns>True if the value is valid.</returns>
		public bool ValidateValue(int varId, ref object value, ref bool valid, bool convert, object message)
		{
			CWGenericDataType var = m_Bo.GetObject(DATASET.WRITE, varId);
			object converted = null;

			float min, max;

			valid = var != null && var.TryConvert(value, out converted);
			if (valid && m_Bo.DeviceDescriptor != null && m_Bo.DeviceDescriptor.GetLimits(var.Name, out min, out max))
			{
				float number = System.Convert.ToSingle(converted, System.Globalization.CultureInfo.InvariantCulture);
				valid = number >= min && number <= max;
			}
			if (valid && convert)
			{
				value = converted;
			}
			return valid;
		}
	}
}
