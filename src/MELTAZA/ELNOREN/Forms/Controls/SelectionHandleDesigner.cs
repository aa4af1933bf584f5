/*
 * Design-time behaviour for SelectionHandle. It lets the header's left corner take mouse input,
 * turns the grid off for InterrogatorHandle, and limits vertical sizing while collapsed.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace MELTAZA.ELNOREN.Forms.Controls {
	public class SelectionHandleDesigner : System.Windows.Forms.Design.ParentControlDesigner {
		public SelectionHandleDesigner(){}
		protected override bool GetHitTest(Point point) {
			// The point arrives in screen coordinates, and subtracting the control's screen origin
			// makes it local. The hit zone is therefore the leftmost 24 pixels of the header
			// strip.
			if (point.X - this.Control.PointToScreen(new Point(0, 0)).X < 24) {
				if (point.Y - this.Control.PointToScreen(new Point(0, 0)).Y < ((SelectionHandle)Control).HeaderHeight) {
					return true;
				}
			}
			return false;
		}

        public override void Initialize(IComponent component) {
            base.Initialize(component);
                       
            // This is an exact type test, so a subclass of InterrogatorHandle still gets the grid.
            if (Control.GetType() == typeof(InterrogatorHandle))  {
                DrawGrid = false;       
            }  else {
                DrawGrid = true; 
            }
        }

		public override SelectionRules SelectionRules {
			get {
				if (((SelectionHandle)Control).IsExpanded) {
					return base.SelectionRules;
				} else {
					// XOR flips the top and bottom sizing flags, so with base rules that include
					// them a collapsed handle can't be resized vertically.
					return base.SelectionRules ^ (SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
				}
			}
		}
	}
}
