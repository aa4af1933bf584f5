/*
 * A circular button that stores a help file name and topic. When HighlightOnMouseOver is set, it
 * shows the hovered back colour while the pointer moves over it and restores the normal colour
 * when the pointer leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using MELTAZA.CI;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class InfoButton : OBCircularButton
	{
		private string baseHelpFileName;
		private string helpTopic;
		private bool highlightOnMouseOver;
		private System.ComponentModel.IContainer components;
		
		public InfoButton()
		{
			InitializeComponent();
			this.BackColor = OBColor.ButtonBack;
		}
		/// <summary>
		/// Overridden only to attach DefaultValue(false), matching the false that
		/// InitializeComponent sets, so the designer treats false as the default.
		/// </summary>
		[DefaultValue(false)]
		public override bool AutoSize
		{
			set { base.AutoSize = value; }
			get { return base.AutoSize; }
		}

		public string BaseHelpFileName
		{
			set { baseHelpFileName = value; }
			get { return baseHelpFileName; }
		}
		public string HelpTopic
		{
			set { helpTopic = value; }
			get { return helpTopic; }
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// Without the highlight flag the colour is left as is, so a colour set by the caller
			// is not overwritten on leave.
			if(highlightOnMouseOver) 
			{
				this.BackColor = OBColor.ButtonBack;
			}
		}
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);
			// MouseMove fires for every pointer movement; the comparison limits the assignment to
			// moves where the colour is not already the hovered one.
			if(this.highlightOnMouseOver && this.BackColor != OBColor.ButtonBackHovered)
			{
				this.BackColor = OBColor.ButtonBackHovered;
			}
		}
		[DefaultValue(false)]
		public bool HighlightOnMouseOver
		{
			set { highlightOnMouseOver = value; }
			get { return highlightOnMouseOver; }
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer erzeugter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung - 
		/// Der Inhalt der Methode kann nicht mit dem Codeeditor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoButton));
            this.SuspendLayout();
            // 
            // InfoButton
            // 
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.Size = new System.Drawing.Size(29, 24);
            this.AutoSize = false;
            this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
