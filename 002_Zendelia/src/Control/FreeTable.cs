using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zendelia.Control {
	/// <summary>
	/// Teljesítmény, munka tábla
	/// </summary>
	public partial class FreeTable : UserControl {

		private int row;
		private int selItem;
		private bool selItemRefresh;
		private int[] items;
		private int showStartItem;
		private bool nullNone;

		private int selX = -1;
		private int selY = -1;
		private int itemSize = 10;
		private int item = 100;
		private int widthItems = 20;

		public FreeTable() {
			InitializeComponent();
		}

		[Browsable(false)]
		public int SelectItem {
			get { return selItem; }
			set {
				selItem = value;
				selItemRefresh = true;

				// kijelölt elem olyan helyen van amely nem látszik, akkor igazítjuk.
				if (selItem < showStartItem || selItem >= showStartItem + item) {
					// Jumps to the page holding the selected item: with 100 visible items, item
					// 250 gives start 200.
					int t = selItem / item;
					ShowStartItem = t * item;
				}
			}
		}

		[Browsable(false)]
		public int[] Items {
			get { return items; }
			set { items = value; }
		}

		[DefaultValue(10), Description("Megadja egy elem méretét (x = y)")]
		public int ItemSize {
			get { return itemSize; }
			set {
				if (value < 4) {
					value = 4;
				}
				if (value > 30) {
					value = 30;
				}
				itemSize = value;
				refreshSize();
			}
		}

		[DefaultValue(0), Description("Kezdő elem száma")]
		public int ShowStartItem {
			get { return showStartItem; }
			set {
				// Rounds the start down to a multiple of 10, e.g. 57 becomes 50, so the gaps stay
				// on tens.
				value /= 10;
				value *= 10;
				showStartItem = value;
				refreshSize();
			}
		}

		[Description("Elemek száma"), DefaultValue(100)]
		public int ShowItemsLenght {
			get { return item; }
			set {
				// Rounded down to whole rows, at least one row: with 20 per row, 130 becomes 120
				// and 5 becomes 20.
				value /= widthItems;
				value *= widthItems;
				if (value == 0) {
					value = widthItems;
				}
				item = value;
				refreshSize();
			}
		}

		[DefaultValue(20), Description("Elemek száma egy sorban")]
		public int WidthItems {
			get { return widthItems; }
			set {
				// Only multiples of 10, at least 10, because a 2-pixel gap follows every ten
				// cells: 25 becomes 20.
				value /= 10;
				value *= 10;
				if (value == 0) {
					value = 10;
				}
				widthItems = value;
				refreshSize();
			}
		}

		[Description("Nulla értékű elem elrejtve"), DefaultValue(false)]
		public bool NullNone {
			get { return nullNone; }
			set {
				nullNone = value;
				refreshSize();
			}
		}

		/// <summary>
		/// Mérferjzük az ablakot
		/// </summary>
		private void refreshSize() {
			// sorok száma
			row = item / widthItems;
			if (item % widthItems > 0) {
				row++;
			}

			// szélessége, a lépések elemenként vizsgálata, a 10-esek végétől elhagyunk 2-t a vonalak miatt.
			int lwid = widthItems / 10;
			if (lwid > 0) {
				lwid--;
			}
			lwid *= 2;
			this.Width = widthItems * itemSize + lwid;

			// magasságát visszavezetjük a sorok leszármazásálra, majd leférünk a 100-as elem végétől 2-vel
			lwid = (row * widthItems) / 100;
			if (lwid > 0) {
				lwid--;
			}
			lwid *= 2;
			this.Height = row * itemSize + lwid;

			// táblázat újrarajzolása
			using (Graphics g = this.CreateGraphics()) {
				paintTable(g);
			}
		}

		/// <summary>
		/// Táblázatot kirajzoljuk
		/// </summary>
		/// <param name="graph">Control fogószerszáma</param>
		private void paintTable(Graphics graph) {
			if (item == 0) {
				return;
			}

			// Clears the previous frame before the cells are repainted.
			mouseSelect(-1, -1);
			int x = 0;
			int y = 0;
			int i = showStartItem;
			SolidBrush[] mp = { new SolidBrush(Color.LightGreen), new SolidBrush(Color.LightPink), new SolidBrush(Color.Red), new SolidBrush(Color.Gray) };
			int mpIdx = 3;
			for (int t = 0; t < row; t++) {
				for (int a = 0; a < widthItems; a++) {
					// vonalak számítása ha itt tartunk
					if (y != 0 && i % 100 == 0) {
						y += 2;
					} else if (x != 0 && i % 10 == 0) {
						x += 2;
					}

					// csak akkor állítjuk a szín értékét ha létezik elemünk
					if (items != null) {
						// The low two bits pick the brush; with no items every cell stays grey.
						// The array is indexed by absolute cell number, so it must reach
						// showStartItem + item.
						mpIdx = items[i] & 3;
					}

					// Nulla nincs
					if (i == 0 && nullNone) {
						using (SolidBrush b = new SolidBrush(BackColor)) {
							graph.FillRectangle(b, x, y, itemSize, itemSize);
						}
					} else {
						// Inset by one pixel so the selection frame fits around the fill.
						graph.FillRectangle(mp[mpIdx], x + 1, y + 1, itemSize - 2, itemSize - 2);
					}
					
					// kijelölt elem frissítve lett (Index..), akkor kerüljön ki a színe és legyen rajta egy keret
					if (selItemRefresh && i == selItem) {
						mouseSelect(x, y);
					}

					// x mozgítása
					x += itemSize;
					i++;
				}
				x = 0;
				y += itemSize;
			}

			// színek ecseteinek felszabadítása
			foreach (SolidBrush t in mp) {
				t.Dispose();
			}
			// The Graphics belongs to the caller.
		}

		/// <summary>
		/// Maps a pixel to a cell and frames it; negative coordinates only clear the old frame and
		/// return -1.
		/// </summary>
		private int mouseSelect(int x, int y) {
			Pen pen;
			Graphics graph = CreateGraphics();
			int retIdx = -1;
			// egér törlése elölről
			if (selX >= 0 && selY >= 0) {
				pen = new Pen(BackColor);
				graph.DrawRectangle(pen, selX, selY, itemSize - 1, itemSize - 1);
				pen.Dispose();
				selX = -1;
				selY = -1;
			}

			// új csak akkor, ha az egér a control fölött van
			if (x >= 0 && y >= 0) {
				// Absolute cell number, as paintTable counts the gaps.
				int i = showStartItem;
				int a = 0;
				int ullx = 0;
				// sor
				for (int t = 0; t < row; t++) {
					if (y < itemSize) {
						break;
					}
					ullx += itemSize;
					y -= itemSize;

					i += widthItems;
					if (i % 100 == 0) {
						y -= 2;
						ullx += 2;
					}
				}

				// oszlop
				for (int e = 0; e < widthItems; e++) {
					if (x < itemSize) {
						break;
					}
					a += itemSize;
					x -= itemSize;

					i++;
					if (i % 10 == 0) {
						x -= 2;
						a += 2;
					}
				}

				retIdx = i;
				if (retIdx != 0 || !nullNone) {
					pen = new Pen(this.ForeColor);
					selX = a;
					selY = ullx;
					graph.DrawRectangle(pen, selX, selY, itemSize - 1, itemSize - 1);
					pen.Dispose();
				}
			}
			graph.Dispose();
			return retIdx;
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			// The hidden zero cell at the top left ignores the pointer.
			if (nullNone && showStartItem == 0 && e.X / itemSize == 0 && e.Y / itemSize == 0) {
				return;
			}
			// Set directly, so the view does not scroll as the SelectItem setter would.
			selItem = mouseSelect(e.X, e.Y);
			base.OnMouseDown(e);
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			if (nullNone && showStartItem == 0 && e.X / itemSize == 0 && e.Y / itemSize == 0) {
				return;
			}
			selItem = mouseSelect(e.X, e.Y);
			base.OnMouseClick(e);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			if (nullNone && showStartItem == 0 && e.X / itemSize == 0 && e.Y / itemSize == 0) {
				return;
			}
			selItem = mouseSelect(e.X, e.Y);
			base.OnMouseMove(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			paintTable(e.Graphics);
		}
	}
}
