/*
 * Lets a property grid edit a REGStr as plain text: ConvertTo shows StringVal, and ConvertFrom
 * stores the typed text, trimmed by the setter, in the existing REGStr and returns that same
 * object.
 */
namespace Zendelia.Register
{
	using System;
	using System.ComponentModel;
	using System.Globalization;


	internal class REG_strConverter : TypeConverter {

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t) {
			return true;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value) {
            REGStr reg = context.PropertyDescriptor.GetValue(context.Instance) as REGStr;
			reg.StringVal = (string)value;
			return reg;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType) {
			REGStr reg = value as REGStr;
			return reg.StringVal;
		}
	}
}
