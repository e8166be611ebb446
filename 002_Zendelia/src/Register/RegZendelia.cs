/*
 * Register values used by a settings grid. REGbase keeps a uint current value, a default and a
 * construction-time absolute default, clamps every Val and DefVal assignment to min..max, and sets
 * an update flag. Subclasses narrow the allowed values: a fixed constant, a decimal or hex/BCD
 * range, a value from a list, a bit mask, or a string whose length is mirrored into the uint
 * fields. REGEnum maps display names to values for the list and option kinds, and the static
 * factories pick a converter and editor from the runtime type.
 */
namespace Zendelia.Register
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;

	public class REGbase : ICloneable {

        protected uint min;
        protected uint def;
        protected uint absDef;
        /// <summary>
        /// With min 0 and max uint.MaxValue, a plain REGbase accepts every value until a subclass
        /// sets a range.
        /// </summary>
        protected uint max = uint.MaxValue;
        protected uint val;
        /// <summary>
        /// Set by every Val and DefVal setter and by the REGStr string setters; only ClrUpdate
        /// clears it.
        /// </summary>
        protected bool update;

        public readonly string Category;

        public REGbase(string category) {
            Category = category;
        }

        /// <summary>
        /// Takes the current value as the new default directly, with no clamping and no update
        /// flag.
        /// </summary>
        public virtual void SetDefault() {
			def = val;
        }

        /// <summary>
        /// Puts the default back to the value given at construction; with defValue true the current
        /// value follows it.
        /// </summary>
        public virtual void RestoreAbsDefault(bool defValue) {
			def = absDef;
            if(defValue) {
                Reset();
            }
        }

		public void ClrUpdate() {
			update = false;
		}

        public bool GetUpdate() {
            return update;
        }

		/// <summary>
		/// Writes the field directly, so no clamping, no update flag, and the REGList and REGOption
		/// Val setters are bypassed.
		/// </summary>
		public virtual void Reset() {
			val = def;
		}

		public virtual bool CanReset()
		{
			return val != def;
		}


		public virtual uint DefVal {
			get {
				return def;
			}
			set {
				// Example: with min 10 and max 20, 25 stores 20 and 5 stores 10.
				if(value < min) {
					def = min;
				}
				else if(value > max) {
					def = max;
				}
				else {
					def = value;
				}
				update = true;
			}
		}

		public virtual uint Val {
			get {
				return val;
			}
			set {
				if(value < min) {
					val = min;
				}
				else if(value > max) {
					val = max;
				}
				else {
					val = value;
				}
				update = true;
			}
		}


		/// <summary>
		/// Returns null for any register that is none of the listed kinds, such as a plain REGbase.
		/// </summary>
		public static TypeConverter GetTypeConverter(REGbase reg, RegBaseClass regBaseClass) {
			TypeConverter conv = null;

			if(reg is REGHex) {
				conv = new REG_hexConverter();
			}
            else if(reg is REGConst) {
                conv = new REG_constConverter();
            }
			else if(reg is REGDec) {
				conv = new REG_decConverter();
			}
			else if(reg is REGBcd) {
				conv = new REG_bcdConverter();
			}
			else if(reg is REGList) {
				conv = new REG_listConverter((REGList)reg, regBaseClass);
			}
			else if(reg is REGOption) {
				conv = new REG_optionConverter();
			}
			else if(reg is REGStr) {
				conv = new REG_strConverter();
			}
			return conv;
		}

		/// <summary>
		/// Only REGOption gets an editor, and creating it fills that option's name cache as a side
		/// effect.
		/// </summary>
		public static System.Drawing.Design.UITypeEditor GetUITypeEditor(REGbase reg, RegBaseClass regBaseClass) {
			System.Drawing.Design.UITypeEditor obj = null;

			if(reg is REGOption) {
				obj = new REGOptionEditor((REGOption)reg, regBaseClass);
			}
			return obj;
		}

		public object Clone() {
			// The copy is shallow, so a cloned REGList or REGOption shares its ListValues array
			// and cached REGEnum with the original.
			return this.MemberwiseClone();
		}
	}


	public class REGStr : REGbase {

        private string sDef;
        private string sAbsDef;
        private string sVal;
        private bool caseSens;

		/// <summary>
		/// The string default and value are trimmed, and their lengths are stored in def and val,
		/// so base clamping acts on lengths, not text. Example: "  abc " stores "abc" with val 3. A
		/// null def throws.
		/// </summary>
		public REGStr(string category, string def, bool caseSens) : base(category) {
			sAbsDef = sDef = def.Trim();
			this.absDef = this.def = (uint)sDef.Length;
            StringVal = sAbsDef;
            this.caseSens = caseSens;
		}

		public string StringDef {
			get {
				return sDef;
			}
			set {
				sDef = value.Trim();
				def = (uint)sDef.Length;
                update = true;
			}
		}

		public string StringVal {
			get {
				return sVal;
			}
			set {
				sVal = value.Trim();
				val = (uint)sVal.Length;
                update = true;
			}
		}

		/// <summary>
		/// Goes through StringDef and StringVal so the text and the mirrored length stay in step.
		/// </summary>
		public override void SetDefault() {
			StringDef = StringVal;
		}

		public override void RestoreAbsDefault(bool defValue) {
			StringDef = sAbsDef;
            if(defValue) {
                Reset();
            }
		}

		public override void Reset() {
			StringVal = StringDef;
		}

		public override bool CanReset() {
			// Compares the text with the ordinal, case-sensitive string operator, not the lengths.
			return sVal != sDef;
		}
	}
    

    public class REGConst : REGbase {
        public readonly double multiply = 1;

        public REGConst(string category, uint def) : base(category) {
            // With min equal to max, any Val assignment clamps back to the constructor value.
            this.min = this.max = def;
            this.val = this.absDef = this.def = def;
        }
    }

    public class REGDec : REGbase {
        public readonly double multiply;

        public REGDec(string category, uint min, uint max, uint def, double multiply) : base(category) {
            this.min = min;
            this.max = max;
            // The constructor does not clamp def into min..max.
            this.val = this.absDef = this.def = def;
            this.multiply = multiply;
        }
    }

    public class REGBcd : REGbase {
		public readonly int fixnumb;

		public REGBcd(string category, uint min, uint max, uint def, bool fix) : base(category) {
			this.min = min;
			this.max = max;
			this.val = this.absDef = this.def = def;

			// When fix is set, fixnumb counts the hex digits of max: 0x999 gives 3, 0x1000 gives
			// 4, and 0 gives 0. The loop shifts the parameter, and the field keeps the full max.
			fixnumb = 0;
			if(fix) {
				for(; max > 0; max >>= 4)
					fixnumb++;
			}
		}
	}

	public class REGHex : REGbase {
		public readonly int fixnumb;

		public REGHex(string category, uint min, uint max, uint def, bool fix) : base(category) {
			this.min = min;
			this.max = max;
			this.val = this.absDef = this.def = def;

			fixnumb = 0;
			if(fix) {
				for(; max > 0; max >>= 4)
					fixnumb++;
			}
		}
	}

	public class REGList : REGbase {
		private REGEnum List;

        public readonly string ListString;
        public readonly uint[] ListValues;

        public REGList(string category, uint[] listValues, uint defValue, string list) : base(category) {
            this.val = this.absDef = this.def = defValue;
            this.ListValues = listValues;
            this.ListString = list;
        }

        /// <summary>
        /// The first call fixes the names; a later listInic is ignored.
        /// </summary>
        public REGEnum GetREGEnum(string listInic) {
            if(List == null) {
                List = new REGEnum(ListValues, (listInic != null) ? listInic : ListString);
            }
            return List;
        }

		// set параметра в списке
		public override uint DefVal {
			get {
				return base.DefVal;
			}
			set {
				// A value that is not in ListValues falls back to the absolute default. Example:
				// values {0,2,5} with absDef 2 turn 3 into 2.
				uint setVal = absDef;
				for(int i = 0; i < ListValues.Length; i++) {
					if(value == ListValues[i]) {
						setVal = value;
					}
				}
				base.DefVal = setVal;
			}
		}

		// set параметра в списке
		public override uint Val {
			get {
				return base.Val;
			}
			set {
				// Same list check as DefVal; an unlisted value becomes absDef, not the previous
				// value.
				uint setVal = absDef;
				for(int i = 0; i < ListValues.Length; i++) {
					if(value == ListValues[i]) {
						setVal = value;
					}
				}
				base.Val = setVal;
			}
		}
	}

    public class REGOption : REGbase {
        private REGEnum List;
        private uint mask;

        public readonly string ListString;
		public readonly uint[] ListValues;


        public REGOption(string category, uint[] listValues, uint defValue, string list) : base(category) {            
            this.val = this.absDef = this.def = defValue;
            this.ListValues = listValues;
            this.ListString = list;
            // mask is the OR of all values: {1,2,8} gives 11, so a later Val of 15 stores 11. The
            // constructor's defValue is not masked.
            mask = 0;
            for(int i = 0; i < listValues.Length; i++) {
                mask |= listValues[i];
            }
        }

        public REGEnum GetREGEnum(string listInic) {
            if(List == null) {
				if(listInic != null) {
					List = new REGEnum(ListValues, listInic);
				}
				else {
					List = new REGEnum(ListValues, ListString);
				}
            }
            return List;
        }

        public override uint DefVal {
            get {
                return base.DefVal;
            }
            set {
                base.DefVal = value & mask;
            }
        }

        public override uint Val {
            get {
                return base.Val;
            }
            set {
                base.Val = value & mask;
            }
        }
    }

    public class REGEnum {
        private Dictionary<string, uint> list;
        public readonly Dictionary<string, uint>.KeyCollection Keys;
        public readonly Dictionary<string, uint>.ValueCollection Values;

        /// <summary>
        /// Names are split on '|' and paired with values by position. When the names run out, the
        /// last name is reused and the duplicate key is replaced by the value's decimal text.
        /// Example: "A|B" with {1,2,3} gives A=1, B=2, "3"=3. If that text is also taken, the
        /// exception escapes.
        /// </summary>
        public REGEnum(uint[] values, string names) {
            this.list = new Dictionary<string, uint>();

            uint val = 0;

            int index;
            string name = names.Trim();
            for(int i = 0; i < values.Length; i++) {
                index = names.IndexOf('|');
                if(index >= 0) {
                    name = names.Substring(0, index);
                    names = names.Substring(index + 1).Trim();
                }
                else {
                    name = names;
                }
                name = name.Trim();

                if(values != null && i < values.Length) {
                    val = values[i];
                }
                try {
                    this.list.Add(name, val);
                }
                catch {
                    list.Add(val.ToString(), val);
                }
                val++;
            }
            Keys = this.list.Keys;
            Values = this.list.Values;
        }

        /// <summary>
        /// A linear search that returns the first name holding that value, or "???" when none does.
        /// </summary>
        public string this[uint index] {
            get {
                foreach(KeyValuePair<string, uint> pair in list) {
                    if(pair.Value == index) {
                        return pair.Key;
                    }
                }
                return "???";
            }
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException.
        /// </summary>
        public uint this[string index] {
            get {
                return list[index];
            }
        }
    }
}
