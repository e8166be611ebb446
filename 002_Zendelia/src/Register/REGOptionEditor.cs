/*
 * Drop-down editor that lets a property grid edit a REGOption as a set of check boxes. The
 * constructor requests localized option names through a key built from the list, so they land in
 * the option's cached REGEnum. EditValue shows one box per name, ticked when any of that name's
 * bits is set in Val, and rebuilds Val from the ticked boxes when the drop-down closes.
 */
namespace Zendelia.Register
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using Zendelia.hide;

	internal class REGOptionEditor : UITypeEditor {

        /// <summary>
        /// Builds a key like "Options_Mode[1|2|4]" for ListString "Mode" and values {1,2,4}, then
        /// passes the localized text to GetREGEnum, which keeps it only if no enum was cached yet.
        /// </summary>
        public REGOptionEditor(REGOption reg, RegBaseClass regBase) {
            string list = reg.ListString;
            System.Text.StringBuilder buff = new System.Text.StringBuilder("Options_");
            buff.Append(list);
            buff.Append('[');
            foreach(uint num in reg.ListValues) {
                buff.Append(num);
                buff.Append('|');
            }
            // Drops the trailing '|'; with an empty ListValues it drops the '[' instead, giving
            // "Options_Mode]".
            buff.Length--;
            buff.Append(']');
            list = regBase.Loc(buff.ToString());
            reg.GetREGEnum(list);
        }

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {

			if(context != null && context.Instance != null && context.PropertyDescriptor != null
			 && context.PropertyDescriptor.PropertyType == typeof(REGOption) && provider != null) {

                CheckedListBox lb = new CheckedListBox();
                lb.CheckOnClick = true;

				IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)
				 provider.GetService(typeof(IWindowsFormsEditorService));


				REGOption reg = ((PropertyDescriptorEx)context.PropertyDescriptor).RegObj as REGOption;

                bool flag;
                foreach(string str in reg.GetREGEnum(null).Keys) {
                    // A name counts as checked when its value shares any bit with the current Val,
                    // not only when all of its bits are set.
                    flag = (reg.Val & reg.GetREGEnum(null)[str]) != 0;
                    lb.Items.Add(str, flag);
                }

				edSvc.DropDownControl(lb);

                {
                    // Val is rebuilt from zero, so any bit whose box was unchecked is cleared; the
                    // Val setter then masks the result to the option's known bits.
                    uint val = 0;
                    foreach(string str in lb.CheckedItems) {
                        val |= reg.GetREGEnum(null)[str];
                    }
                    reg.Val = val;
                    lb.Dispose();
                    return reg;
                }
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {            
			// Without an instance the base style is used, and no drop-down arrow is offered.
			if(context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

	}
}
