/*
 * Builds a sorted, localized summary of the settings exposed by a RegBaseClass. The constructor
 * reflects over the object's public properties, keeps those whose value is a REGbase, and groups
 * them into CategoryInfo entries by their Category string. Each kept property becomes a RegInfo
 * holding a localized name, a display text made by the setting's TypeConverter, and whether it can
 * be reset. Categories and the entries inside them are then sorted by their localized names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace Zendelia.Register
{
    using Zendelia.Resource;
    using Zendelia.hide;

    public class RegsInfo
    {
        private RegBaseClass regBaseClass;
        public readonly string Name;
        public List<CategoryInfo> CategoryInfos;

        private LocalizeHelp localize = new LocalizeHelp();

        public RegsInfo(RegBaseClass regBaseClass)
        {
            localize.SetResourceName(regBaseClass.BaseName);
            this.Name = regBaseClass.Menu_Text;
            this.regBaseClass = regBaseClass;
            // Reflection does not promise any property order, so the order built here only matters
            // until sortAll runs.
            System.Reflection.PropertyInfo[] properties = regBaseClass.GetType().GetProperties();
            CategoryInfos = new List<CategoryInfo>();
            REGbase reg;
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                // The 'as' cast skips properties whose value is null or is not a REGbase.
                reg = property.GetValue(regBaseClass, null) as REGbase;
                if (reg != null)
                {
                    bool found = false;
                    foreach (CategoryInfo CI in CategoryInfos)
                    {
                        // Grouping uses the unlocalized Category. For example, two properties with
                        // Category "Net" share one CategoryInfo, whose display name comes from the
                        // key "Category_Net".
                        if (CI.NativName == reg.Category)
                        {
                            found = true;
                            addRegInfo(CI, property, reg);
                            break;
                        }
                    }
                    if (!found)
                    {
                        // The new category is appended, so the last element is the one just added.
                        // Its RegInfos list must be created before addRegInfo adds to it.
                        CategoryInfos.Add(new CategoryInfo(reg.Category, localize.LocNotSyncron("Category_" + reg.Category)));
                        CategoryInfo CI = CategoryInfos[CategoryInfos.Count -1];
                        CI.RegInfos = new List<RegInfo>();
                        addRegInfo(CI, property, reg);
                    }
                }
            }
            // Sorting happens only after every property has been grouped, so categories and their
            // entries are ordered by localized Name.
            sortAll();
        }

        private void sortAll()
        {
            CategoryInfos.Sort();
            foreach (CategoryInfo CI in CategoryInfos)
            {
                CI.RegInfos.Sort();
            }
        }
        private void addRegInfo(CategoryInfo categoryInfo, System.Reflection.PropertyInfo propertyInfo, REGbase reg)
        {

            // "?" stays as the display text when no TypeConverter is found for the setting.
            string valtext = "?";
            UITypeEditor typeEditor = REGbase.GetUITypeEditor(reg, regBaseClass);
            TypeConverter typeConverter = REGbase.GetTypeConverter(reg, regBaseClass);
            if (typeConverter != null)
            {
                // REGOption values are converted to a Multiline and rendered from that. Every
                // other setting is converted straight to a string.
                if (reg is REGOption)
                {
                    Multiline temp = (Multiline)typeConverter.ConvertTo(reg, typeof(Multiline));
                    valtext = temp.ToString(true, false);
                }
                else
                {
                    valtext = (string)typeConverter.ConvertTo(reg, typeof(string));
                }
            }
            // The entry's name is looked up with the key "Name_" plus the property name, and
            // Modify takes its value from CanReset.
            RegInfo info = new RegInfo(localize.LocNotSyncron("Name_" + propertyInfo.Name), valtext, reg.CanReset());
            categoryInfo.RegInfos.Add(info);
        }
        public override string ToString()
        {
            return Name;
        }
        public virtual string Loc(string id)
        {
            return localize.LocNotSyncron(id);
        }
    }
    public class CategoryInfo : IComparable<CategoryInfo>
    {
        public readonly string Name;
        public readonly string NativName;

        public List<RegInfo> RegInfos;
        public CategoryInfo(string nativName, string name)
        {
            this.NativName = nativName;
            this.Name = name;

        }
        public override string ToString()
        {
            return Name;
        }

        #region IComparable<CategoryInfo> Member
        public int CompareTo(CategoryInfo other)
        {
            // This uses string.CompareTo, so the order follows culture-sensitive comparison of the
            // localized names.
            return this.Name.CompareTo(other.Name);
        }

        #endregion
    }
    public class RegInfo : IComparable<RegInfo>
    {
        public readonly bool Modify;
        public readonly string Name;
        public readonly string ValText;
        public RegInfo(string name, string valText, bool modify)
        {
            this.Name = name;
            this.ValText = valText;
            this.Modify = modify;
        }
        public override string ToString()
        {
            return Name;
        }
        #region IComparable<RegInfo> Member

        public int CompareTo(RegInfo other)
        {
            return this.Name.CompareTo(other.Name);
        }

        #endregion
    }
}
