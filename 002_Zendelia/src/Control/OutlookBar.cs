/*
 * Draws a column of fixed-height buttons and maps the mouse's y position to a button index for
 * hovering and selection. The hovered index and the selected button are the only state. Each
 * change to them invalidates the control, so OnPaint redraws every button, passing each its top
 * edge and whether it is selected or hovered. A mouse press on an enabled button sets
 * SelectedButton and then raises the control's own Click with that button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Zendelia.Control
{
	/// <summary>
	/// Side bar of buttons stacked top-down; a click on an enabled button selects it and raises Click
	/// </summary>
	public class OutlookBar : UserControl
	{
		public class ButtonClickEventArgs : EventArgs {
			public readonly OutlookBarButton SelectedButton;

			public ButtonClickEventArgs(OutlookBarButton button) {
				SelectedButton=button;
			}
		}

		public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

		/// <summary>
		/// Raised when an enabled button is clicked
		/// </summary>
		public new event ButtonClickEventHandler Click;

		public class ButtonCollection : CollectionBase {
			private OutlookBar parent;

			internal ButtonCollection(OutlookBar parent) {
				this.parent=parent;
			}

			public OutlookBarButton this[int index] {
				get {
					return (OutlookBarButton)List[index];
				}
			}

			public void Add(string text, Bitmap image) {
				OutlookBarButton button=new OutlookBarButton(parent);
				button.Text=text;
				button.Image=image;
				List.Add(button);
			}
		}

		private ButtonCollection buttons;
		private OutlookBarButton selectedButton;
		/// <summary>
		/// Pixel height of every button; rows start at y = 0 with no gap, so row i spans from
		/// i*buttonHeight up to (i+1)*buttonHeight.
		/// </summary>
		private int buttonHeight=30;
		private int hoverIndex=-1;

		public Color GradientButtonNormalLight { get; set; } = SystemColors.ControlLightLight;
		public Color GradientButtonNormalDark { get; set; } = SystemColors.Control;
		public Color GradientButtonHoverLight { get; set; } = SystemColors.ControlLight;
		public Color GradientButtonHoverDark { get; set; } = SystemColors.ControlDark;
		public Color GradientButtonSelectedLight { get; set; } = Color.FromArgb(251,230,148);
		public Color GradientButtonSelectedDark { get; set; } = Color.FromArgb(239,150,21);

		public OutlookBar() {
			// no OutlookBarButton here: its no-argument constructor creates an OutlookBar
			buttons=new ButtonCollection(this);
			DoubleBuffered=true;
		}

		public ButtonCollection Buttons {
			get {
				return buttons;
			}
		}

		public int ButtonHeight {
			get {
				return buttonHeight;
			}
			set {
				buttonHeight=value;
				Invalidate();
			}
		}

		public OutlookBarButton SelectedButton {
			get {
				return selectedButton;
			}
			set {
				selectedButton=value;
				Invalidate();
			}
		}

		// index of the button under y, -1 below the last one
		private int ButtonAt(int y) {
			// Example: with height 30, y = 65 gives 65/30 = 2, the third button if at least three
			// exist. Negative y is rejected separately, because integer division rounds toward
			// zero and y = -10 would give 0. ButtonHeight must be above 0 here.
			int i=y/buttonHeight;
			return (y>=0 && i<buttons.Count) ? i : -1;
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			for (int i=0; i<buttons.Count; i++) {
				// Buttons are drawn at x = 1, each at the top of its row.
				buttons[i].PaintButton(e.Graphics,1,i*buttonHeight,buttons[i]==selectedButton,i==hoverIndex);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			int i=ButtonAt(e.Y);
			// Repaints only when the hovered row changes, not on every mouse move.
			if (i!=hoverIndex) {
				hoverIndex=i;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			hoverIndex=-1;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			int i=ButtonAt(e.Y);
			// A press below the last button or on a disabled one changes nothing and raises no
			// event.
			if (i<0 || !buttons[i].Enabled) {
				return;
			}
			// Goes through the property so the bar is invalidated for the new selection.
			SelectedButton=buttons[i];
			if (Click!=null) {
				Click(this,new ButtonClickEventArgs(selectedButton));
			}
		}
	}
}
