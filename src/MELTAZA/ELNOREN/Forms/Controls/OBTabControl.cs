/*
 * Extends the WinForms tab control with an optional owner-drawn look and with tab switching routed
 * through a cancelable SelectedIndexChanging event. Mouse presses in WndProc, arrow keys in
 * OnKeyDown and Ctrl+Tab in ProcessCmdKey each pick a target tab, skipping disabled pages. Each
 * hands that tab to OnSelectedIndexChanging, which sets SelectedTab unless a handler cancelled.
 * With UseCustomAppearance on, painting goes through DrawAllTabRects. It clears the surface dark
 * blue and draws each tab with DrawTabRect, passing whether its neighbours are selected so the
 * edges can take their colour.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class OBTabControl : System.Windows.Forms.TabControl
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Read by DrawAllTabRects; when false no custom drawing happens. Set only through
		/// UseCustomAppearance, which also switches the draw mode and paint style.
		/// </summary>
		private bool useCustomAppearance;

		#region Oberflaechensteuerung
		public OBTabControl()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
		}
		protected override void OnChangeUICues(UICuesEventArgs e)
		{
			base.OnChangeUICues (e);
		}

		protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
		{
			base.OnGiveFeedback (gfbevent);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged (e);
			using (Graphics graphics = this.CreateGraphics())
			{
				// No paint arguments exist here, so the control's Font is used and the Graphics
				// from CreateGraphics is disposed by the using block.
				DrawAllTabRects(graphics, this.Font);
			}
		}
		#endregion

		#region Deklarationen für die Selbstzeichnung
		private void DrawAllTabRects(DrawItemEventArgs e)
		{
			DrawAllTabRects(e.Graphics, e.Font);

		}
		private void DrawAllTabRects(Graphics graphics, Font f)
		{
			if (useCustomAppearance)
			{
				// Clearing wipes the whole surface, so every tab must be redrawn afterwards;
				// DrawTabRect ignores the previous-tab flag on the first tab and the next-tab flag
				// on the last.
				graphics.Clear(Color.DarkBlue);
				for (int i=0; i<this.TabCount; i++)
				{
					DrawTabRect(i, i == this.SelectedIndex, this.SelectedIndex == i-1, this.SelectedIndex == i+1, graphics, f);
				}
			}
		}
		/// <summary>
		/// Draws one tab as a filled rectangle with a left notch wedge, right corner triangles,
		/// white separators and the page text shrunk to fit and centred. Both SolidBrushes are
		/// created per call and disposed at the end.
		/// </summary>
		private void DrawTabRect(int index, bool isSelected, bool prevIsSelected, bool nextIsSelected, 
			Graphics graphics, Font f)
		{
			Brush leftBrush, rightBrush, fillBrush, textBrush;
			Brush normalBrush = new SolidBrush(Color.White);
			Brush reverseBrush = new SolidBrush(Color.DarkBlue);

			bool leftSeparator = false, rightSeparator = false;

			Rectangle tabBounds = GetTabRect(index);
			Rectangle textBounds = new Rectangle(tabBounds.X + 10, tabBounds.Y, tabBounds.Width, tabBounds.Height);
			Rectangle rect = GetTabRect(index);

			if (isSelected) //Selektierter Tab ist Weiß
			{
				fillBrush = normalBrush;
				textBrush = Brushes.DarkBlue;
			}
			else //Nicht selektierte Tabs sind Blau mit weißer Schrift
			{
				fillBrush = reverseBrush;
				textBrush = Brushes.White;
			}

			// The left wedge takes the previous tab's fill, white when that tab is selected and
			// dark blue otherwise; the right triangles likewise take the next tab's fill. On the
			// outer tabs the tab's own fill is used, so no notch shows at the control edge.
			if (index > 0) //Nicht der erste Tab
			{
				leftSeparator = true; //Zeichung einer Trennlinie zum ganz linken Rand
				if (prevIsSelected) //Vorheriger Tab ist selektiert -> Ist Hintergrund
				{
					leftBrush = normalBrush;
				}
				else //Ist kein Hintergrund
				{
					leftBrush = reverseBrush;
				}
			}
			else //Erster Tab
			{
				leftBrush = fillBrush; //Farbe trifft auf die Kontrollumrandung
			}

			if (index < this.TabCount - 1) //Nicht der letzte Tab
			{
				rightSeparator = true; //Zeichnung einer Trennlinie zum ganz rechten Rand
				if (nextIsSelected) //Nachfolgender Tab ist selektiert -> Ist Hintergrund
				{
					rightBrush = normalBrush;
				}
				else //Ist kein Hintergrund
				{
					rightBrush = reverseBrush;
				}
			}
			else //Letzter Tab
			{
				rightBrush = fillBrush; //Farbe trifft auf die Kontrollumrandung
			}

			//Zeichnung von Tab mit einem Polygon
			graphics.FillRectangle(fillBrush, rect);
			Point [] leftPointList = new Point[3];
			Point [] rightPointList = new Point [3];
			Point [] bottomPointList = new Point [3];

			// Example with X=0, Y=0, Width=80, Height=20: wedge (0,5),(10,10),(0,15); top-right
			// triangle (70,0),(80,0),(80,5); bottom-right triangle (70,20),(80,20),(80,15).
			leftPointList[0] = new Point(rect.X, rect.Y + (rect.Height / 4));
			leftPointList[1] = new Point(rect.X + 10, rect.Y + (rect.Height / 2));
			leftPointList[2] = new Point(rect.X, rect.Y + rect.Height - (rect.Height / 4));

			rightPointList[0] = new Point(rect.X + rect.Width - 10, rect.Y);
			rightPointList[1] = new Point(rect.X + rect.Width, rect.Y);
			rightPointList[2] = new Point(rect.X + rect.Width, rect.Y + (rect.Height / 4));

			bottomPointList[0] = new Point(rect.X + rect.Width - 10, rect.Y + rect.Height);
			bottomPointList[1] = new Point(rect.X + rect.Width, rect.Y + rect.Height);
			bottomPointList[2] = new Point(rect.X + rect.Width, rect.Y + rect.Height - (rect.Height / 4));

			graphics.FillPolygon(leftBrush, leftPointList);
			graphics.FillPolygon(rightBrush, rightPointList);
			graphics.FillPolygon(rightBrush, bottomPointList);

			//Linke Separatorlien
			if (leftSeparator)
			{
				graphics.DrawLines(Pens.White, leftPointList);
			}
			//Rechte Separatorlien
			if (rightSeparator)
			{
				// Only the slanted edge of each corner triangle is outlined, so two-point arrays
				// replace the three-point ones.
				rightPointList = new Point[2];
				rightPointList[0] = new Point(rect.X + rect.Width - 10, rect.Y);
				rightPointList[1] = new Point(rect.X + rect.Width, rect.Y + (rect.Height / 4));

				bottomPointList = new Point[2];
				bottomPointList[0] = new Point(rect.X + rect.Width - 10, rect.Y + rect.Height);
				bottomPointList[1] = new Point(rect.X + rect.Width, rect.Y + rect.Height - (rect.Height / 4));

				graphics.DrawLines(Pens.White, bottomPointList);	
				graphics.DrawLines(Pens.White, rightPointList);
			}

			//Schrift innerhalb eines Tabs justieren
			//Schriftgröße justieren, damit die Schrift in den Tab passt !
			Font netFont = (Font) f.Clone();			
			SizeF textSize = graphics.MeasureString(this.TabPages[index].Text,
																netFont,
																textBounds.Width,
																StringFormat.GenericDefault);

			// Shrinks the cloned font by one unit per pass until the text fits 10 px narrower and
			// 2 px shorter than the tab. Example: text measuring 75 wide in a 70 wide tab is
			// remeasured at smaller sizes until it is at most 60 wide.
			while (textSize.Width > textBounds.Width - 10 || textSize.Height > textBounds.Height - 2)
			{
				textBounds = new Rectangle(tabBounds.X + 10,
														(int)(tabBounds.Y + (tabBounds.Height - textSize.Height) / 2),
														tabBounds.Width,
														tabBounds.Height);

				netFont = new Font(netFont.FontFamily,
										(float)(netFont.Size - 1),
										netFont.Style, 
										netFont.Unit, 
										netFont.GdiCharSet, 
										netFont.GdiVerticalFont);

				textSize = graphics.MeasureString(this.TabPages[index].Text,
													netFont,
													textBounds.Width,
													StringFormat.GenericDefault);

			}
			// Centres the text both ways; a tab at X=0 with Width=80 and text width 50 starts the
			// text at X=15.
			textBounds = new Rectangle((int)(tabBounds.X + ((tabBounds.Width - textSize.Width) / 2)),
												(int)(tabBounds.Y + (tabBounds.Height - textSize.Height) / 2),
												tabBounds.Width,
												tabBounds.Height);

			//Ausgabe des Textes
			graphics.DrawString(this.TabPages[index].Text,
										netFont, textBrush, textBounds, StringFormat.GenericDefault);

			normalBrush.Dispose();
			reverseBrush.Dispose();
		}
		#endregion
		
		#region Dem OBTabControl werden noch benötigte Routinen hinzugefügt
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground (pevent);

		}
		protected override void OnNotifyMessage(Message m)
		{
			base.OnNotifyMessage (m);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			DrawAllTabRects(e.Graphics, this.Font);
		}
		#endregion

		#region Ressourcenfreigabe
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Kontrollvariablen
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Tab Page Changing event</summary>
		[Description("Occurs as a tab is being changed.")]
		public event SelectedTabPageChangeEventHandler SelectedIndexChanging;
		#endregion

		#region Motorischer Zugriff des MouseClick
		/// <summary>
		/// 0x201 is the Windows left-button-down message, whose LParam holds x in the low word and
		/// y in the high word, as Point(int) unpacks them. A press on a tab never reaches the base
		/// control. A disabled tab ignores it, another tab goes through OnSelectedIndexChanging,
		/// and the current tab does nothing. Presses outside every tab fall through.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if ((m.Msg == 0x201))
			{
				TabPage clickedTab = this.TestTab(new Point(m.LParam.ToInt32()));
				if (clickedTab != null)
				{
					if (!clickedTab.Enabled)
					{
						//nichts machen
						return;
					}
					if (clickedTab != this.SelectedTab)
					{
						TabPageChangeEventArgs tabChange = new TabPageChangeEventArgs(SelectedTab, clickedTab);
						this.OnSelectedIndexChanging(tabChange);
					}
					//Behandle schon eine Aktion -> gehe nach oben
					return;
				}
			}
			base.WndProc(ref m);
		}
		#endregion

		#region Eingabe über die Tastatur
		/// <summary>
		/// Key values 37 to 40 are Left, Up, Right and Down. The loop probes a point 3 px past the
		/// current tab's edge in that direction. From each disabled tab it hits, it probes again,
		/// until it reaches an enabled tab or empty space.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyValue >= 37 && e.KeyValue <= 40 && this.Focused)
			{
				e.Handled = true;
				TabPage tabGoal = null;
				Rectangle rect = this.GetTabRect(this.SelectedIndex);
				Point p;
				bool enabled = false;
				do
				{
					if (e.KeyCode == Keys.Left)
					{
						p = new Point(rect.Left-3, rect.Top);
					}
					else if (e.KeyCode == Keys.Up)
					{
						p = new Point(rect.Left, rect.Top - 3);
					}
					else if (e.KeyCode == Keys.Right)
					{
						p = new Point(rect.Right + 3, rect.Top);
					}
					else
					{
						p = new Point(rect.Left, rect.Bottom + 3);
					}
					tabGoal = this.TestTab(p);
					if (tabGoal != null)
					{
						enabled = tabGoal.Enabled;
						rect = this.GetTabRect(this.TabPages.IndexOf(tabGoal));
					}
				}
				while (tabGoal != null && !enabled);		

				// Nothing found by probing: take the nearest enabled tab by index without
				// wrapping, searching forward for Right and Down (values above 38).
				if (tabGoal == null)
				{
					tabGoal = GetNextEnabledTab((e.KeyValue > 38), false);
				}

				//Ziel gefunden -> aktivieren
				if (tabGoal != null && tabGoal != this.SelectedTab)
				{
					TabPageChangeEventArgs tabUebernahme = new TabPageChangeEventArgs(SelectedTab, tabGoal);
					this.OnSelectedIndexChanging(tabUebernahme);
				}
			}
			base.OnKeyDown(e);
		}
		#endregion

		#region Programmgesteuerter Tabwechsel
		/// <summary>
		/// Ctrl+Tab moves forward and Ctrl+Shift+Tab backward, both wrapping past the ends;
		/// returning true consumes the key even when no other enabled tab exists.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Tab) || keyData == (Keys.Tab | Keys.Shift | Keys.Control))
			{
				TabPage tab = GetNextEnabledTab((keyData & Keys.Shift) == 0, true);
				if (tab != null && tab != this.SelectedTab)
				{
					//das tabGoal wird an e übergeben in Form eines NextTab
					//und e mit der Oberfläche sichtbar gemacht
					TabPageChangeEventArgs e = new TabPageChangeEventArgs(SelectedTab, tab);
					this.OnSelectedIndexChanging(e);
				}
				// base.ProcessCmdKey nicht ausführen
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region Zuständigkeiten für anderen Tabwechsel
		/// <summary>
		/// Every switch path lands here. Handlers see the old SelectedTab and may set Cancel;
		/// otherwise SelectedTab becomes NextTab.
		/// </summary>
		protected virtual void OnSelectedIndexChanging(TabPageChangeEventArgs e)
		{
			if (SelectedIndexChanging != null)
			{
				SelectedIndexChanging(this, e);
			}
			if (!e.Cancel)
			{
				this.SelectedTab = e.NextTab;
			}
		}

		private TabPage TestTab(Point pt)
		{
			for (int i = 0; i <= (this.TabCount - 1); i++)
			{
				if (this.GetTabRect(i).Contains(pt.X, pt.Y))
				{
					return this.TabPages[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Searches from the tab beside SelectedIndex toward one end, then, if wrap, from the other
		/// end back toward it; the current tab is never returned. Example: four tabs, index 3
		/// selected, forward with wrap: the first loop is empty and the second checks 0, 1, 2.
		/// </summary>
		private TabPage GetNextEnabledTab(bool forward, bool wrap)
		{
			if (forward)
			{
				// gehe eine Tab weiter
				for (int i = this.SelectedIndex + 1; i < this.TabCount; i++)
				{
					if (this.TabPages[i].Enabled)
					{
						// ist er nicht auf disabled
						return this.TabPages[i];
					}
				}
				if (wrap)
				{
					for (int i = 0; i < this.SelectedIndex; i++)
					{
						if (this.TabPages[i].Enabled)
						{
							// ist er nicht auf disabled
							return this.TabPages[i];
						}
					}
				}
			}
			else
			{
				// gehe eine Tab zurück
				for (int i = this.SelectedIndex - 1; i >= 0; i--)
				{
					if (this.TabPages[i].Enabled)
					{
						// ist er nicht auf disabled
						return this.TabPages[i];
					}
				}
				if (wrap)
				{
					for (int i = this.TabCount - 1; i > this.SelectedIndex; i--)
					{
						if (this.TabPages[i].Enabled)
						{
							//ist er nicht auf disabled
							return this.TabPages[i];
						}
					}
				}
			}
			return null;
		}

		#endregion

		#region Sichbare Kontrolle über den Schalter zur Selbstzeichnung
		/// <summary>
		/// On, it switches to owner drawing with UserPaint so OnPaint runs DrawAllTabRects, and
		/// sets horizontal padding to 12; off, it restores normal drawing and padding 6, keeping
		/// the vertical padding.
		/// </summary>
		[Browsable(true),
		Description("Use the EvvoDor appearance for this control"),
		DefaultValue(false)]
		public bool UseCustomAppearance
		{
			get
			{
				return this.useCustomAppearance;
			}
			set
			{
				this.useCustomAppearance = value;
				if (this.useCustomAppearance)
				{
					this.DrawMode = TabDrawMode.OwnerDrawFixed;
					this.SetStyle(ControlStyles.UserPaint, true);
					this.Padding = new Point(12, this.Padding.Y);
				}
				else
				{
					this.DrawMode = TabDrawMode.Normal;
					this.SetStyle(ControlStyles.UserPaint, false);
					this.Padding = new Point(6, this.Padding.Y);
				}
			}
		}
		#endregion
	}
}
