using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Zendelia.Control
{
	/// <summary>
	/// Represents a button in the OutlookBar control
	/// </summary>
	public class OutlookBarButton
	{
		protected Bitmap image;
		protected Object tag;
		protected OutlookBar parent;
		protected string text=null;
		protected int height;

		private bool enabled=true;

		/// <summary>
		/// Creates a new OutlookBarButton object
		/// </summary>
		public OutlookBarButton() {
			// Gives the button its own OutlookBar so that the Text and Image setters, which call
			// parent.Invalidate(), never run against a null parent.
			parent=new OutlookBar();
			text="";
		}

		/// <summary>
		/// Create a new OutlookBarButton object using the specified parent
		/// </summary>
		/// <param name="parent"></param>
		public OutlookBarButton(OutlookBar parent) {
			this.parent=parent;
			text="";
		}

		internal OutlookBar Parent {
			get {
				return parent;
			}
			set {
				parent=value;
			}
		}

		/// <summary>
		/// The text that will be displayed on the button
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("The text that will be displayed on the button")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string Text {
			get {
				return this.text;
			}
			set {
				this.text=value;
				// Repaints the owning bar so the new text shows at once.
				parent.Invalidate();
			}
		}

		/// <summary>
		/// Indicates wether the button is enabled
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Indicates wether the button is enabled")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Enabled {
			// Unlike Text and Image, changing this does not invalidate the parent; the new state
			// shows on the next paint.
			get { 
				return this.enabled; 
			}
			set {  
				this.enabled=value; 
			}
		}


		/// <summary>
		/// The image that will be displayed on the button
		/// </summary>
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Description("The image that will be displayed on the button")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Bitmap Image {
			get {
				return image;
			}
			set {
				image=value;
				parent.Invalidate();
			}
		}

		/// <summary>
		/// User-defined data to be associated with the button
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("User-defined data to be associated with the button")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Object Tag {
			get {
				return tag;
			}
			set {
				tag=value;
			}
		}

		/// <summary>
		/// Returns the button height
		/// </summary>
		public int Height {
			get {
				if (parent!=null) {
					return parent.ButtonHeight;
				}
				// Fallback size used only when Parent has been set to null.
				return 30;
			}
		}

		/// <summary>
		/// Returns the button width
		/// </summary>
		public int Width {
			get {
				if (parent!=null) {
					// Two pixels narrower than the bar.
					return parent.Width-2;
				}
				return 60;
			}
		}

		/// <summary>
		/// Called by the parent OutlookBar to draw the button.
		/// It is not recommended to call this method directly
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="IsSelected"></param>
		/// <param name="IsHovering"></param>
		public void PaintButton(Graphics graphics, int x, int y, bool IsSelected, bool IsHovering) {
			Brush brush;
			// The gradient rectangle starts at x 0, while the fill below uses the x passed in.
			Rectangle rect=new Rectangle(0,y,this.Width,this.Height);

			// A disabled button always gets the normal gradient, whatever the selection or hover
			// state.
			if (enabled) {
				if (IsSelected) {
					if (IsHovering) {
						// Selected and hovering uses the same two colours as selected alone, in
						// reverse order, so the gradient flips.
						brush=new LinearGradientBrush(rect,parent.GradientButtonSelectedDark,parent.GradientButtonSelectedLight,90);
					} else {
						brush=new LinearGradientBrush(rect,parent.GradientButtonSelectedLight,parent.GradientButtonSelectedDark,90);
					}
				} else if (IsHovering) {
					brush=new LinearGradientBrush(rect,parent.GradientButtonHoverLight,parent.GradientButtonHoverDark,90);
				} else {
					brush=new LinearGradientBrush(rect,parent.GradientButtonNormalLight,parent.GradientButtonNormalDark,90);
				}
			} else {
				brush=new LinearGradientBrush(rect,parent.GradientButtonNormalLight,parent.GradientButtonNormalDark,90);
			}

			graphics.FillRectangle(brush,x,y,this.Width,this.Height);

			brush.Dispose();

			if (text.Length>0) {
				SolidBrush brush2=new SolidBrush(parent.ForeColor);
				// Text starts at a fixed x of 36, leaving the image column free, and is centred
				// vertically on the button.
				graphics.DrawString(this.Text,parent.Font,brush2,36,y+this.Height/2-parent.Font.Height/2);
				brush2.Dispose();
			}

			if(image!=null) {
				// This changes the caller's bitmap itself, again on every paint.
				image.MakeTransparent();
				// Centres the image on x 18 and on the button height; for example, a 30-pixel
				// button and a 16-pixel image put the top at y+7.
				graphics.DrawImage(image,18 - image.Width/2,y+this.Height/2 - image.Height/2,image.Width,image.Height);		
			}
		}
	}
}
