/*
 * Holds flagged text items and renders them one per line, optionally keeping only the items
 * flagged '*'.
 */
namespace Zendelia.hide
{
	using System.Text;
	using System.Collections.Generic;

	public class Multiline {

		public override string ToString() {
			return ToString(false, false);
		}

		/// <summary>
		/// With all false, only '*' items are written. flagRight gives "Run *" and otherwise "*
		/// Run"; a zero flag writes only the name. An empty result becomes "-".
		/// </summary>
		public string ToString(bool flagRight, bool all) {
			StringBuilder buff = new StringBuilder();
			foreach(Item item in Items) {
				if(all || item.flag == '*') {

					if(flagRight) {
						buff.Append(item.name);
					}

					if(item.flag != 0) {
						if(flagRight) {
							buff.Append(' ');
							buff.Append(item.flag);
						}
						else {
							buff.Append(item.flag);
							buff.Append(' ');
						}
					}

					if(!flagRight) {
						buff.Append(item.name);
					}

					buff.AppendLine();
				}
			}

			if(buff.Length == 0) {
				buff.Append('-');
			}
			return buff.ToString();
		}

		public List<Item> Items = new List<Item>();

		public struct Item {
			public char flag;
			public string name;

			public override string ToString() {
				return name;
			}
		}
	}
}
