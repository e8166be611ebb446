/*
 * Adapts register objects for a property grid. RegObjConverter replaces each property descriptor
 * of an object with a PropertyDescriptorEx. When the property's value is a REGbase, that
 * descriptor takes localized name, description and category text from the owning RegBaseClass, and
 * uses an editor and converter chosen by REGbase. The converter classes turn register values into
 * display text and parse edited text back. Their ConvertFrom methods write the parsed number into
 * the existing register object's Val and return that same object, and text that cannot be parsed
 * leaves the value unchanged.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Text;
using Zendelia.hide;

namespace Zendelia.Register
{
    public class RegObjConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(
                ITypeDescriptorContext context, Object value,
                Attribute[] attributes)
        {
            // Descriptors are read from the instance itself, and the instance is passed to each
            // wrapper so it can read that property's current value.
            PropertyDescriptorCollection baseProps =
                TypeDescriptor.GetProperties(value, attributes);

            PropertyDescriptorCollection newProps =
                new PropertyDescriptorCollection(null);

            //  为每一个属性本身创建一个属性描述器并添加到新
            //  的属性描述器集合中。
            foreach(PropertyDescriptor oldProp in baseProps)
            {
                newProps.Add(new PropertyDescriptorEx(oldProp, value));
            }
            return newProps;
        }
    }

    public class PropertyDescriptorEx : PropertyDescriptor
    {
        private PropertyDescriptor basePD;
        /// <summary>
        /// Value of the wrapped property when it is a REGbase. For other properties it is null, and
        /// the overrides fall back to the base descriptor.
        /// </summary>
        private REGbase regObj;
        private TypeConverter converter;
        private Object editor;
        /// <summary>
        /// Component owning the property when it is a RegBaseClass; its Loc method supplies the
        /// localized texts.
        /// </summary>
        private RegBaseClass regBase;

        public PropertyDescriptorEx(PropertyDescriptor basePD, Object value):
            base(basePD)
        {
            this.basePD = basePD;
            // Read once here, so the editor and converter are fixed for the object held when the
            // descriptor is built.
            regObj = basePD.GetValue(value) as REGbase;
            regBase = value as RegBaseClass;
            if(regObj != null)
            {
                editor = REGbase.GetUITypeEditor(regObj, regBase);
                converter = REGbase.GetTypeConverter(regObj, regBase);
            }
        }

        public REGbase RegObj
        {
            get { return regObj; }
        }
        
        public override string DisplayName
        {
            get
            {
                // The key is built from the property name: a property named Gain is looked up as
                // "Name_Gain".
                if(regObj != null)
                    return regBase.Loc("Name_"+Name);
                return basePD.DisplayName;
            }
        }
        
        public override string Description
        {
            get
            {
                // Same lookup scheme as the display name, with the "Desc_" prefix.
                if(regObj != null)
                    return regBase.Loc("Desc_"+Name);
                return basePD.Description;
            }
        }
        
        public override string Category
        {
            get
            {
                // The category key comes from the register object's own Category rather than the
                // property name, so registers sharing a category are grouped together.
                if(regObj != null)
                    return regBase.Loc("Category_"+regObj.Category);
                return basePD.Category;
            }
        }
        
        public override TypeConverter Converter
        {
            get
            {
                if(converter != null)
                    return converter;
                return basePD.Converter;
            }
        }
        
        public override Object GetEditor(Type editorBaseType)
        {
            if(editor != null)
                return editor;
            return base.GetEditor(editorBaseType);
        }
        
        public override bool CanResetValue(object component)
        {
            // For register properties the decision is left to the register object, read fresh from
            // the component rather than taken from the one captured at construction.
            if(converter != null)
            {
                REGbase tg = basePD.GetValue(component) as REGbase;
                if(tg != null)
                    return tg.CanReset();
            }
            return basePD.CanResetValue(component);
        }
        
        public override void ResetValue(object component)
        {
            if(converter != null)
            {
                REGbase tg = basePD.GetValue(component) as REGbase;
                if(tg != null)
                    tg.Reset();
            }
            // The base descriptor's reset runs for register properties too, after Reset has been
            // called on the object.
            basePD.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // A register property is serialized exactly when CanReset reports true, the same test
            // used for resetting.
            if(converter != null)
            {
                REGbase tg = basePD.GetValue(component) as REGbase;
                if(tg != null)
                    return tg.CanReset();
            }
            return basePD.ShouldSerializeValue(component);
        }

        public override Type ComponentType
        {           
            get
            {
                return basePD.ComponentType;
            }
        }
        
        public override Type PropertyType
        {
            get
            {
                return basePD.PropertyType;
            }
        }
        
        public override Object GetValue(Object component)
        {
            return basePD.GetValue(component);
        }
        
        public override void SetValue(Object component, Object value)
        {
            // Register properties are edited in place, since their converters set Val on the
            // existing object, so nothing is written back through the base descriptor.
            if(converter == null)
                basePD.SetValue(component, value);
        }
        
        public override bool IsReadOnly

        {
            get
            {
                return basePD.IsReadOnly;
            }
        }
        
        public override bool IsBrowsable
        {
            get 
            {
                return basePD.IsBrowsable;
            }
        }
        
        public override string Name
        {
            get
            {
                return basePD.Name;
            }
        }
    }


    class REG_constConverter : TypeConverter
    {
        /// <summary>
        /// Refuses every source type, so callers that check CanConvertFrom will not parse text into
        /// a REGConst.
        /// </summary>
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return false;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, Object value)
        {
            REGConst regobj = context.PropertyDescriptor.GetValue(context.Instance) as REGConst;
            try
            {
                // Base-10 parse. Empty, non-numeric or negative text, or a number above
                // UInt32.MaxValue, throws and is swallowed, leaving Val unchanged.
                regobj.Val = Convert.ToUInt32((string)value, 10);
            }catch{}
            return regobj;
        }
        
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType) 
        {
            REGConst regobj = value as REGConst; 
            return regobj.Val.ToString();
        }
    }

    class REG_hexConverter : TypeConverter
    {
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return true;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, Object value)
        {
            REGHex regobj = context.PropertyDescriptor.GetValue(context.Instance) as REGHex;
            try
            {
                // Parsed as hexadecimal, so "1A" stores 26.
                regobj.Val = Convert.ToUInt32((string)value, 16);
            }catch{}
            return regobj;
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            REGHex regobj = value as REGHex;
            UInt32 val = regobj.Val;
            // Pads to fixnumb hex digits: Val 26 with fixnumb 4 displays "001A".
            return val.ToString("X"+regobj.fixnumb.ToString());
        }
    }

    class REG_bcdConverter : TypeConverter
    {
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return true;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, Object value)
        {
            REGBcd regobj = context.PropertyDescriptor.GetValue(context.Instance) as REGBcd;
            string str = value as string;
            try
            {
                // Accepts digits only, then reads them as hex so each decimal digit becomes one
                // BCD nibble. "1234" stores 0x1234 (4660), and "12A4" is rejected with Val
                // unchanged.
                foreach(char c in str)
                    if(!Char.IsNumber(c))
                        return regobj;
                regobj.Val = Convert.ToUInt32(str, 16);
            }catch{}
            return regobj;
        }
        
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            REGBcd regobj = value as REGBcd;
            UInt32 val = regobj.Val;
            // Printing in hex turns the nibbles back into decimal digits: 0x1234 with fixnumb 4
            // shows "1234".
            return val.ToString("X"+regobj.fixnumb.ToString());
        }
    }

    class REG_decConverter : TypeConverter
    {
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return true;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, Object value)
        {
            REGDec regobj = context.PropertyDescriptor.GetValue(context.Instance) as REGDec;
            try
            {
                // Converts displayed units to the raw count: with multiply 0.5, entering "3"
                // stores 6. Convert.ToUInt32 rounds to nearest with halves to even, and a negative
                // result throws and is swallowed.
                double val = Convert.ToDouble((string)value);
                val /= regobj.multiply;
                regobj.Val = Convert.ToUInt32(val);
            }catch{}
            return regobj;
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            REGDec regobj = value as REGDec;
            // Shows the raw count scaled by multiply and rounded to two decimals: Val 7 with
            // multiply 0.1 shows 0.7.
            return Math.Round(regobj.Val*regobj.multiply,2).ToString();
        }
    }

    class REG_listConverter : TypeConverter
    {
        /// <summary>
        /// Display names offered as choices, fixed when the converter is built.
        /// </summary>
        private StandardValuesCollection listCollection;

        public REG_listConverter(REGList list, RegBaseClass regBase)
        {
            string name = list.ListString;
            // Builds a localization key from the list name and its values: ListString "Mode" with
            // values 0, 1, 2 gives "List_Mode[0|1|2]", because the trailing '|' is cut by
            // shortening the builder.
            StringBuilder builder = new StringBuilder("List_");
            builder.Append(name);
            builder.Append('[');
            foreach(uint i in list.ListValues)
            {
                builder.Append(i);
                builder.Append('|');
            }
            builder.Length = builder.Length - 1;
            builder.Append(']');
            name = regBase.Loc(builder.ToString());
            // The localized text is passed to GetREGEnum, and the keys of the result become the
            // drop-down entries.
            listCollection = new StandardValuesCollection(list.GetREGEnum(name).Keys);
        }

        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            return true;
        }
        
        /// <summary>
        /// Exclusive, so only the listed entries can be chosen.
        /// </summary>
        public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context) 
        { 
            return true;
        }
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
        { 
            return listCollection;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            if (sourceType == typeof(string)) {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value)
        {
            REGList regobj = context.PropertyDescriptor.GetValue(context.Instance) as REGList;
            string val = value as string;
            if(val != null)
                regobj.Val = regobj.GetREGEnum(null)[val];
            return regobj;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            if(destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            REGList regobj = value as REGList;
            if(regobj != null && destType == typeof(string))
                return regobj.GetREGEnum(null)[regobj.Val];
            return base.ConvertTo(context, culture, value, destType);
        }
    }

    class REG_optionConverter : TypeConverter
    {
        /// <summary>
        /// Shows a bit-flag register either as one line of text or as a Multiline list of items.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            if (destinationType == typeof(Multiline))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destType)
        {
            REGOption regobj = value as REGOption;
            StringBuilder builder = new StringBuilder();
            if(destType == typeof(string))
            {
                builder.Append('<');
                // Set after each written name, so that the next matching name is preceded by a
                // comma.
                bool isFirstString = false;
                foreach(uint i in regobj.GetREGEnum(null).Values)
                {
                    // An entry matches when all its bits are set in Val. With entries A=1, B=2,
                    // C=4 and Val 5 the text is "<A,C>", and an entry whose value is 0 always
                    // matches.
                    if((i & regobj.Val) == i)
                    {
                        if(isFirstString)
                        {
                            builder.Append(",");
                            isFirstString = false;
                        }
                        builder.Append(regobj.GetREGEnum(null)[i]);
                        isFirstString = true;
                    }
                }
                // Only '<' has been written when no entry matched, giving "<->".
                if(builder.Length == 1)
                    builder.Append("-");
                builder.Append(">");
                return builder.ToString();
            }
            else if(destType == typeof(Multiline))
            {
                Multiline item = new Multiline();
                foreach(uint i in regobj.GetREGEnum(null).Values)
                {
                    Multiline.Item o;
                    o.flag = '-';
                    // Each entry becomes a row flagged '*' when all its bits are set in Val and
                    // '-' otherwise.
                    if((i & regobj.Val) == i)
                        o.flag = '*';
                    o.name = regobj.GetREGEnum(null)[i];
                    item.Items.Add(o);
                }
                return item;
            }
            // Any other destination type yields null.
            return null;
        }
    }

}
