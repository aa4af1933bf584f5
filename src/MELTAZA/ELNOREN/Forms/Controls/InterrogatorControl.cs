using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	public class InterrogatorControl : IDisposable
	{
		public event ControlActionOccurred ActionOccurred;
		public event ControlActionOccurred HoverOccurred;
		public event WhatsThisActionOccurredEventHandler WhatsThisRequestOccurred;

		private Control targetControl;  
		private Control container; //the control that will hold targetControl - may be different than the targetControl.Parent property
		private string description;
		private object defaultValue;
		private object relatedValue;
		private int targetHeight;
		private int targetWidth;
		private double lowerLimit;
		private double upperLimit;
		private InterrogatorControlCollection childControls;
		private controlJustification justification;
		private int indent;
		private string targetControlName;
		private controlType targetControlType;
		private bool allowVerticalGrow;
		private bool allowVerticalShrink;
		private bool allowHorizontalGrow;
		private bool allowHorizontalShrink;
		private bool showControl, enableControl;
		private bool highlightControl, indicateControl;
		private Color defaultControlColour;
		private bool defaultOverridden, showMessageLabel;
		private Label indicatorLabel=null;
		private Label descriptionLabel;
		private string groupName;
		private string tooltipText;
		private System.Windows.Forms.ToolTip targetToolTip=null;

		//Layout
		private int verticalGap;
		private int horizontalGap;
		private int borderLeftRight;
		private int borderTopBottom;
		private int gapBetweenColumns;
		private int numberOfColumns;

		//SetValues...
		private bool autoSizeToFit;
		private bool descriptionsSet=false;
		private bool defaultsSet=false;
		private bool useDescriptionLabel=false;
		private bool allowMultipleSelections=false;
		private int gapBetweenLabelAndControl=0;
		private string whatsThisText=null;
		private string whatsThisTitle=null;
		private bool whatsThisTitleSpecified;
		private bool defaultWhitespaceOverridden = false;
		private int minimumIndent=0;
		private bool eventsInitialised=false;
		private bool suspendValueChangeEvents=false;
		private Interrogator mainInterrogator;
		private Image bulletPointImage;
		private ArrayList listContents;
        private System.Drawing.Image imgHelpIcon;
        private bool showHelpIcon;
        private Label lblHelpIcon;
        private Image whatsThisImage;
		
		#region Constructors
		public InterrogatorControl()
		{
			Init();			
		}
		public InterrogatorControl(Control targetControl, string description, object defaultValue, int targetHeight, int targetWidth, 
			double lowerLimit, double upperLimit, string controlName)
			:this(targetControl, description, defaultValue,
				targetHeight, targetWidth, lowerLimit, upperLimit,  
				controlName, resizingMode.rmAllowNoResizing, resizingMode.rmAllowShrink, 
				controlJustification.cwIndented, -1)
		{
		}
		public InterrogatorControl(Control targetControl, string description, object defaultValue, int targetHeight, int targetWidth, 
			double lowerLimit, double upperLimit, string controlName, 
			resizingMode verticalResizeMode, resizingMode horizontalResizeMode)
			:this(targetControl, description, defaultValue,
			targetHeight, targetWidth, lowerLimit, upperLimit,  
			controlName, verticalResizeMode, horizontalResizeMode, controlJustification.cwIndented, -1)
		{			
		}
		public InterrogatorControl(Control targetControl, string description, object defaultValue, int targetHeight, int targetWidth, 
			double lowerLimit, double upperLimit, string controlName, 
			resizingMode verticalResizeMode, resizingMode horizontalResizeMode, controlJustification justification )
			:this(targetControl, description, defaultValue,
			targetHeight, targetWidth, lowerLimit, upperLimit,  
			controlName, verticalResizeMode, horizontalResizeMode, justification, -1)
		{
		}
		public InterrogatorControl(Control targetControl, string description, object defaultValue, int targetHeight, int targetWidth, 
			double lowerLimit, double upperLimit, string controlName, 
			resizingMode verticalResizeMode, resizingMode horizontalResizeMode, controlJustification justification, int numberOfColumns)
		{			
			// Assigned first because TargetHeight and TargetWidth fall back to its size for values
			// of 0 or less.
			this.targetControl=targetControl;
			this.Description=description;
			this.DefaultValue=defaultValue;
			this.TargetHeight=targetHeight;
			this.TargetWidth=targetWidth;			
			this.upperLimit=upperLimit;
			this.lowerLimit=lowerLimit;
			this.targetControlName=controlName;
			this.AllowResizing(verticalResizeMode, horizontalResizeMode);		
			this.numberOfColumns=numberOfColumns;
			this.justification = justification;
			this.defaultWhitespaceOverridden=false;
			this.indicateControl=false;
			this.minimumIndent=0;
			this.bulletPointImage=null;

			// Runs last: the tooltip and binding need the control, and Init resets the gaps and
			// starts an empty child collection.
			Init();
		}
		private void Init()
		{
			verticalGap=5;
			horizontalGap=3;
			borderLeftRight=8;
			borderTopBottom=6;
			gapBetweenColumns=2;
			autoSizeToFit=true;	
			childControls=new InterrogatorControlCollection();

			gapBetweenLabelAndControl=3;
			showControl=true;
			enableControl=true;
            if (listContents == null)
            {
                listContents = new ArrayList();
            }
            else
            {
                listContents.Clear();
            }

            InitialiseTooltip();	
			BindControls();
		}

		#endregion //Constructors

		#region Public Methods

		/* Set the resizing mode for controls in both dimensions	*/		
		public void AllowResizing(resizingMode verticalResizeMode, resizingMode horizontalResizingMode)
		{
			switch (verticalResizeMode)
			{
				case resizingMode.rmAllowGrow:
					this.allowVerticalGrow=true;
					this.allowVerticalShrink=false;
					break;
				case resizingMode.rmAllowShrink:
					this.allowVerticalGrow=false;
					this.allowVerticalShrink=true;
					break;
				case resizingMode.rmAllowAllResizing:
					this.allowVerticalGrow=true;
					this.allowVerticalShrink=true;
					break;
				case resizingMode.rmAllowNoResizing:
					this.allowVerticalGrow=false;
					this.allowVerticalShrink=false;
					break;
			}//switch(verticalResizeMode)
			switch (horizontalResizingMode)
			{
				case resizingMode.rmAllowGrow:
					this.allowHorizontalGrow=true;
					this.allowHorizontalShrink=false;
					break;
				case resizingMode.rmAllowShrink:
					this.allowHorizontalGrow=false;
					this.allowHorizontalShrink=true;
					break;
				case resizingMode.rmAllowAllResizing:
					this.allowHorizontalGrow=true;
					this.allowHorizontalShrink=true;
					break;
				case resizingMode.rmAllowNoResizing:
					this.allowHorizontalGrow=false;
					this.allowHorizontalShrink=false;
					break;
			}//switch(horizontalResizingMode)
		}//AllowResizing(resizingMode, resizingMode)

		/* Test the resize state for this control
		 * In		:	testShrink	True if we're testing for Shrink mode (Vertical Shrink).
		 *				testShrink = False if we're testing for Grow mode.
		 * Returns	:	True if the test is successful, false if not
		 * */
		public bool AllowVerticalResize(bool testShrink)
		{		
			if (testShrink)
			{
				return(this.allowVerticalShrink);
			}//if 
			else
			{
				return(this.allowVerticalGrow);
			}//else 
		}//AllowVerticalResize

		/* See if we may resize controls horizontally
		 * In		:	testShrink	Test for horizontal resizing in shrink mode.
		 * Returns	:	True is we're allowed to resize horizontally, false if we may not.
		 * */
		public bool AllowHorizontalResize(bool testShrink)
		{		
			if (testShrink)
			{
				return(this.allowHorizontalShrink);
			}//if 
			else
			{
				return(this.allowHorizontalGrow);
			}//else 
		}//AllowHorizontalResize

		/* Show the default value in the control*/
		public void ShowDefaultValue()
		{
			ShowDefaultValue(true);
		}//ShowDefaultValue
		/* Show the default value in the control*/
		public void ShowDefaultValue(bool overrideCurrentValue)
		{
			// Writes the default when nothing else has been shown since the last default or
			// ClearControls, or always when overrideCurrentValue is true. SetDefaultValues passes
			// false, so values already shown by the caller survive the first layout.
			if ((!this.defaultOverridden) |overrideCurrentValue)
			{
				this.ShowValueInControl(this.defaultValue);
				this.defaultOverridden=false;
			}//if 
		}//ShowDefaultValue
		/* Show the required value in the control*/
		public void ShowValueInControl(object whichValue)
		{
			// Shows a value without raising ActionOccurred. The previous suspend state is
			// restored, so nested calls keep the outer state. Text boxes and labels show only
			// strings; any other value shows an empty text.
			string strText="";
			int y;
			bool suspendCurrentValue;
			NumericUpDown nudTemp;
			TrackBar tmbTemp;

			suspendCurrentValue=this.suspendValueChangeEvents;
			this.suspendValueChangeEvents=true;

			//Figure out the value from the defaultValue property
			if ((whichValue!=null) && (whichValue.GetType()==typeof(String)))
			{
				strText=(string)whichValue;
			}//if whichValue is a string, a little tacky..
			//Assign it to the control:
			switch (targetControlType)
			{
				case controlType.ctLabel:
				case controlType.ctTextBox:
					targetControl.Text=strText;
					break;
				case ( controlType.ctUpDown ):					
					nudTemp=(NumericUpDown)targetControl;
					// The limits are cast to int. A value outside them makes the NumericUpDown
					// Value setter throw.
					y=Convert.ToInt32(whichValue);
					nudTemp.Maximum=(int)this.upperLimit;
					nudTemp.Minimum=(int)this.lowerLimit;
					nudTemp.Value=y;
					break;
				case ( controlType.ctSlider ):
					tmbTemp=(TrackBar)targetControl;
					y=Convert.ToInt32(whichValue);
					
					tmbTemp.Maximum=(int)this.upperLimit;
					tmbTemp.Minimum=(int)this.lowerLimit;					
					// Out-of-range values leave the slider where it is. Ticks and large change are
					// a tenth of the range and small change a hundredth plus 1, e.g. 0 to 500
					// gives 50, 50 and 6.
					if ((y<=this.upperLimit) && (y>=this.lowerLimit))
					{
						tmbTemp.TickFrequency = (int)(this.upperLimit-this.lowerLimit)/10;
						tmbTemp.LargeChange=tmbTemp.TickFrequency;
						tmbTemp.SmallChange=(int)(this.upperLimit-this.lowerLimit)/100+1;
						tmbTemp.Value=y;
					}//if y in boundries
					break;
				case controlType.ctCheckBox:
					// Null unchecks; any other value must be a bool or the cast throws.
					if (whichValue==null)
					{
						((CheckBox)targetControl).Checked=false;
					}
					else
					{					
						((CheckBox)targetControl).Checked=(bool)whichValue;
					}//else whichValue is not null
					break;
				case ( controlType.ctOption):
					if (whichValue==null)
					{
						((RadioButton)targetControl).Checked=false;
					}
					else
					{					
						((RadioButton)targetControl).Checked=(bool)whichValue;
					}//else whichValue is not null
					break;
				case controlType.ctCombo:
				case controlType.ctList:
					this.SelectListValue(whichValue);
					break;
				default:
					break;
			}//switch on targetControlType
			this.suspendValueChangeEvents=suspendCurrentValue;
			// Marks that a shown value now stands in place of the default; ShowDefaultValue clears
			// this again right after.
			this.defaultOverridden=true;
		}//ShowValueInControl

		/* This method adds a value to an interrogator control of type cwLists or cwCombos.
		 * It's important to note that this method won't add a value to an interrogator control of other types */
		public void AddListValue(object displayValue)
		{
			this.AddListValue(displayValue, displayValue, false);			
		}
		/* This method adds a value to an interrogator control of type cwLists or cwCombos.
		 * It's important to note that this method won't add a value to an interrogator control of other types */
		public void AddListValue(object displayValue, bool itemChecked)
		{						
			this.AddListValue(displayValue, displayValue, itemChecked);
		}

		/// <summary>
		/// Entries are stored as DictionaryEntry(itemKey, displayValue). Duplicates are kept, and
		/// lookups use the first match. New items appear in the control after the next
		/// LayoutControls rebinds it.
		/// </summary>
		public void AddListValue(object displayValue, object itemKey, bool itemChecked)
		{
			DictionaryEntry dctTempContent;			
			

			if (this.listContents==null)
			{
				this.listContents=new ArrayList();
			}//if 

			dctTempContent=new DictionaryEntry(itemKey, displayValue);
			this.listContents.Add(dctTempContent);
		}

		/* This method tells us if a value can be found in the bounded control list*/
		public bool ContainsListValue(object itemKey)
		{
			bool boolTemp=false;

			//Find the correct (first) value to select
			foreach(DictionaryEntry dctEntryInList in this.listContents)
			{
				if (dctEntryInList.Key.Equals(itemKey))
				{
					boolTemp=true;					
					break;
				}//if					
			}//foreach entry in list
			
			return boolTemp;
		}

		/* Fetch the value from the control*/
		public object GetValueFromControl()
		{
			object objRetValue;
			RadioButton rdoTemp;			

			switch (this.targetControlType)
			{
				case controlType.ctLabel:
				case controlType.ctTextBox:
					objRetValue=this.targetControl.Text;
					break;
				case ( controlType.ctUpDown):
					// NumericUpDown gives a decimal, the slider an int, and check boxes and option
					// buttons a bool.
					objRetValue=((NumericUpDown)targetControl).Value;
					break;
				case ( controlType.ctSlider):					
					objRetValue=((TrackBar)targetControl).Value;
					break;
				case (controlType.ctCheckBox):
					objRetValue=((CheckBox)targetControl).Checked;
					break;
				case (controlType.ctOption):
					rdoTemp=((RadioButton)targetControl);

					objRetValue=rdoTemp.Checked;
					break;
				case (controlType.ctCombo):
					if (((ComboBox)targetControl).SelectedItem==null)
					{
						objRetValue=null;
					}//if  
					else
					{						
						// Returns the display value of the entry; GetKeyFromControl returns its
						// key.
						objRetValue=((DictionaryEntry)((ComboBox)targetControl).SelectedItem).Value;
					}//else some item has been selected;
					break;
				case (controlType.ctList):
					if (((ListBox)targetControl).SelectedItem==null)
					{
						objRetValue=null;
					}//if  
					else
					{						
						objRetValue=((DictionaryEntry)((ListBox)targetControl).SelectedItem).Value;
					}//else some item has been selected;
					break;
				default:
					objRetValue=null;
					break;
			}//switch on targetControl type			
			return objRetValue;
		}//GetValueFromControl
		public object GetKeyFromControl()
		{
			object objRetValue = null;

			switch (this.targetControlType)
			{					
				case (controlType.ctCombo):
					if (((ComboBox)targetControl).SelectedItem==null)
					{
						objRetValue=null;
					}//if  
					else
					{						
						objRetValue=((DictionaryEntry)((ComboBox)targetControl).SelectedItem).Key;
					}//else some item has been selected;
					break;
				case (controlType.ctList):
					if (((ListBox)targetControl).SelectedItem==null)
					{
						objRetValue=null;
					}//if  
					else
					{						
						objRetValue=((DictionaryEntry)((ListBox)targetControl).SelectedItem).Key;
					}//else some item has been selected;
					break;
				default:
					objRetValue=null;
					break;
			}//switch on targetControl type			
			return objRetValue;
		}//GetKeyFromControl
		/* Call this method to layout the controls in these two circumstances:
		 *  1. The target control is a Frame or Panel and contains other interrogator contorls
		 *  2. We need to layout a tab control		
		 * If neither of these two conditions are true, then this method does nothing		 				
		 * Don't call this method if your control is a frame and doesn't contain any contained controls*/
		public void LayoutControls()
		{
			LayoutControls(0);
		}
		/// <summary>
		/// A positive count sets the columns, -1 clears them so they are worked out again, and 0
		/// keeps the current count. Only frames, panels and user controls lay out children; lists
		/// and combos just rebind.
		/// </summary>
		public void LayoutControls(int columns)
		{
			if (columns>0)
			{
				this.numberOfColumns=columns;
			}
			else if (columns==-1)
			{
				this.numberOfColumns=-1;
			}//if 

			InitialiseEventHandlers();
			//only need to perform operations within this block if we're a frame type control or a panel
			if ((this.targetControlType==controlType.ctFrame)|(this.targetControlType==controlType.ctPanel) || (this.targetControlType==controlType.ctUserControl))
			{								
				//calculate columns if necessary, do this before auto-sizing
				if (this.numberOfColumns<1)
				{				
					// Columns must be known before descriptions and layout, as the column width
					// depends on them.
					this.numberOfColumns=this.GetIdealNumberOfColumns();
				}//if	
								
				if (!descriptionsSet)
				{
					SetDescriptions();					
				}//if descriptions nto set
				// A user control is scrolled to the top first, since positions set on children of
				// a scrolled control are relative to the current scroll offset.
				if (this.targetControlType == controlType.ctUserControl)
				{
					((UserControl)targetControl).AutoScrollPosition = new Point(0,0);
				}//if is user control

				LayoutContainedControls();
				
				// Defaults go in once, after layout, and are not written again until
				// ClearControls.
				if (!defaultsSet)
				{
					SetDefaultValues();
				}//if defaults not set
			}//if 
			else if (this.targetControlType==controlType.ctList)
			{
				this.BindControls();
			}//else if 
			else if (this.targetControlType==controlType.ctCombo)
			{
				this.BindControls();
			}//else if 


		}//LayoutControls

		/* Call this method to reset the tab indices for this control and consequently, for all the controls contained by this control
		 * Note that if your controls are not frame or panel controls, then this method will have no effect */
		public void ResetTabIndices()
		{
			// Every control and label gets TabIndex 1, with children processed last to first.
			int y;
			//Assume that all child controls are stored in reverese order:

			for (y=this.childControls.Count-1;y>=0;y--)
			{
				this.childControls[y].ResetTabIndices();
			}//for 
			this.targetControl.TabIndex=1;
			if (this.DescriptionLabel!=null)
			{
				this.DescriptionLabel.TabIndex=1;
			}//if descriptionlabel!=null
		}//ResetTabIndices

		/* Call this method to determine how wide this control is, assumming a given number of columns
		 * Note that we only return a sensible value if the target control is a frame or panel*/
		public int GetIdealNumberOfColumns()
		{
			// With autoSizeToFit this always returns 1. Otherwise width counts 1.5 times as much
			// as height, so 600 wide and 300 high gives 3. Frames and panels lose their borders
			// first, and a zero or negative size gives 1.
			int intColumns, intHeight, intWidth;

			intColumns=1;			
			if ((this.TargetControlType==controlType.ctUserControl) || (this.TargetControlType==controlType.ctFrame) || (this.TargetControlType==controlType.ctPanel))
			{
				if (this.autoSizeToFit)
				{
					intColumns=1;
				}//if autosizeToFit
				else
				{
					if (this.targetControlType==controlType.ctUserControl)
					{
						intHeight=this.ActualHeight;
						intWidth=this.ActualWidth;
					}//if usercontrol
					else
					{
						intHeight=this.targetHeight-this.borderTopBottom*2;
						intWidth=this.targetWidth-this.borderLeftRight*2;
					}//else frame or panel

					if ((intHeight <=0) || (intWidth <=0))
					{
						intColumns=1;
					}
					else
					{
						intColumns=(int)(intWidth*1.5/intHeight);
						if (intColumns <1)
						{
							intColumns=1;
						}//if 
					}//else intHeight or intWidth <0
					
				}//else (not) autosizeToFit
			}//if frame or panel
			return intColumns;
		}//GetIdealNumberOfColumns

		/* Call this method to autosize the control
		 * Only frame and panel controls respond to this method*/
		public void AutoSize()
		{
			if ((this.targetControlType==controlType.ctFrame)||(this.targetControlType==controlType.ctPanel))
			{
				if (this.autoSizeToFit)
				{
					targetHeight=GetHeightOfTallestColumn();
					autoSizeToFit=true;
				}//if autosize to fit
			}//if 
		}//AutoSize

		/* Call this to show the description of this control*/
		public void ShowDescription()
		{
			switch (targetControlType)
			{
				case controlType.ctLabel:
				case controlType.ctTextBox:
				case controlType.ctUpDown:
				case controlType.ctSlider:
				case controlType.ctCombo:
				case controlType.ctList:
					SetupControlLabel();
					break;
				case controlType.ctCheckBox:
				case controlType.ctOption:
				case controlType.ctButton:
					if (this.useDescriptionLabel)
					{
						this.SetupControlLabel();						
					}//if we need to use an indicator label
					else
					{
						this.targetControl.Text=this.description;						
					}//if not using a label
					break;
				case controlType.ctFrame:
				case controlType.ctPanel:
					if (this.useDescriptionLabel)
					{
						// A framed container with a separate label clears its own caption so the
						// text is not shown twice.
						this.targetControl.Text="";
						this.SetupControlLabel();
					}//if we need to use an indicator label
					else
					{
						this.targetControl.Text=this.description;
					}//if not using a label					
					break;
			}//switch on type
		}//ShowDescription

		/* Call this method to get the height of all controls stored by this control */
		public int GetTotalHeightOfContainedControls()
		{
			return GetTotalHeightOfContainedControls(false);
		}
		/// <summary>
		/// Sums TargetHeight plus one gap for each shown child and drops the last gap, e.g. 20, 30
		/// and 25 with gap 5 give 85. Each child is auto-sized first, so nested frames update their
		/// TargetHeight. With includeAllFramedContent, frames and panels count their tallest column
		/// instead.
		/// </summary>
		public int GetTotalHeightOfContainedControls(bool includeAllFramedContent)
		{
			int intHeight;
			intHeight=0;
			foreach (InterrogatorControl cwfTemp in this.childControls)
			{
				if (cwfTemp.ShowControl==true)
				{
					cwfTemp.AutoSize();
					if (includeAllFramedContent)
					{
						if ((cwfTemp.TargetControlType==controlType.ctFrame) || (cwfTemp.TargetControlType==controlType.ctPanel))
						{
							intHeight= intHeight+cwfTemp.GetHeightOfTallestColumn()+verticalGap;
						}//if frame or panel
						else
						{
							intHeight=intHeight+cwfTemp.TargetHeight+verticalGap;
						}//else
					}//if include frame content
					else
					{
						intHeight=intHeight+cwfTemp.TargetHeight+verticalGap;
					}//else
				}//if 
			}//for 
			if (intHeight>0)
			{
				intHeight=intHeight-verticalGap;
			}//if 
			return intHeight;
		}//GetTotalHeightOfContained controls
		/* Call this method to get the size (height) of this control's tallest column*/
		public int GetHeightOfTallestColumn()
		{
			return GetHeightOfTallestColumn(0);
		}
		/// <summary>
		/// Estimates the height of the tallest column when the shown children are split into the
		/// given number of columns. A value of 0 or less means the current NumberOfColumns, or 1 if
		/// that is unset. The result includes the top and bottom borders, and AutoSize stores it as
		/// TargetHeight.
		/// </summary>
		public int GetHeightOfTallestColumn(int assumingNumberOfColumns)
		{
			InterrogatorControl cwfTemp;
			int intTempHeight, y, intHeightSoFar, intHeightOfColumn, intHeightOfColumnSoFar;									
			intHeightOfColumnSoFar=0;
			if (assumingNumberOfColumns <1)
			{
				if (this.numberOfColumns<1)
				{
					assumingNumberOfColumns=1;
				}//if 
				else
				{
					assumingNumberOfColumns=this.numberOfColumns;
				}//else 
			}//if assumingNumberOfColumns<1

			intHeightOfColumn=GetTotalHeightOfContainedControls(true);

			// Start from an even share. When the child count does not divide evenly, use the
			// average child height times the size of the fullest column. E.g. 250 over 5 children
			// in 2 columns gives 250/5*(5/2+1) = 150, and 200 over 4 children in 2 columns gives
			// 100. All divisions here are integer divisions.
			if ((this.childControls.Count % assumingNumberOfColumns) >0)
			{
				intHeightOfColumn=(intHeightOfColumn/this.childControls.Count)*((this.childControls.Count/assumingNumberOfColumns)+1);
			}//if				
			else
			{				
				intHeightOfColumn=(int)((double)intHeightOfColumn/(double)assumingNumberOfColumns);
			}//else
			intTempHeight=intHeightOfColumn;
			intHeightSoFar=0;
			y=0;
			for (int r=0;r<this.childControls.Count;r++)
			{
				cwfTemp=childControls[r];
				if (cwfTemp.ShowControl)
				{
					intHeightSoFar=intHeightSoFar+cwfTemp.TargetHeight;
					if (intHeightSoFar>intHeightOfColumn)
					{
						if (y<assumingNumberOfColumns)
						{
							//If this control just pushes us over the height boundry, then keep it in the current column
							//otherwise, move it to the next column
							r=r-1;
							intHeightSoFar=intHeightSoFar-cwfTemp.TargetHeight;
						}//if y
						else if (intHeightOfColumnSoFar==0)
						{
							intHeightOfColumn=intHeightSoFar;
						}//else 
						intHeightOfColumnSoFar=intHeightOfColumnSoFar+intHeightSoFar;
						// Once every column has been opened, y stops growing and the remaining
						// controls keep adding to the last column.
						if (y<assumingNumberOfColumns)
						{
							//distribute remaining height among remaining columns
							intHeightOfColumn=intHeightOfColumnSoFar/(y+1);
							if (intHeightOfColumn<intTempHeight)
							{												
								//Don't make this column any shorter than the tallest column so far
								intHeightOfColumn=intTempHeight;
							}//if 
							intHeightSoFar=0;							
							y=y+1;
						}//if y<assumingNumberOfColumns
						if (intHeightOfColumn>intTempHeight)
						{
							intTempHeight=intHeightOfColumn;
						}//if 
					}//if intHeightSoFar>intColumnHeight
				}//if cwfTemp.ShowControl
			}//for
			if (intHeightOfColumn>intTempHeight)
			{
				intTempHeight=intHeightOfColumn;
			}//if 
			// Adds the top and bottom border and removes the gap after the last control, e.g. a
			// column of 150 with border 6 and gap 5 gives 150+12-5 = 157.
			intTempHeight=intTempHeight+this.borderTopBottom*2-this.verticalGap;
			return intTempHeight;
		}//GetHeightOfTallestColumn(int)

		/* Call this method to refresh the display descriptions for the contained controls*/
		public void RefreshDescriptions()
		{
			this.SetDescriptions();
		}//RefreshDescriptions

		/* Call this method to reset the controls contained by this control
		 * Stick a breakpoint here to find out where we're being called from...*/
		public void ResetControls()
		{			
			// Only drops references; the controls stay in their parents.
			this.descriptionLabel=null;
			this.targetControl=null;
			this.defaultsSet=false;
			this.descriptionsSet=false;
			this.HelpIconLabel = null;
		}

		/* Get rid of all the controls in this control*/
		public void ClearControls()
		{
			// Clears nested children first and resets the flags, so the next layout sets
			// descriptions and defaults again.
			foreach (InterrogatorControl cwfTempControl in this.childControls)
			{
				cwfTempControl.ClearControls();
			}//foreach
			this.childControls.Clear();
			this.defaultsSet=false;
			this.descriptionsSet=false;
			this.defaultOverridden=false;
		}//ClearCOntrols

		/* Get the required size for this control*/
		public Size GetOptimalSize()
		{			
			int intWidth, intColumnWidth, intNumberOfColumns, intHeight;
			Size retWindowSize;

			intColumnWidth=this.GetWidestControl();
			if (this.numberOfColumns<1)
			{
				intNumberOfColumns=1;
			}//if 
			else
			{
				intNumberOfColumns=this.numberOfColumns;
			}//else 			
			intHeight=this.GetHeightOfTallestColumn();
			// E.g. a widest control of 200, 2 columns, gap 2 and border 8 give 400+2+16 = 418.
			intWidth=intColumnWidth*intNumberOfColumns +(this.gapBetweenColumns-1)*intNumberOfColumns+this.borderLeftRight*2;
			retWindowSize=new Size(intWidth, intHeight);
			return retWindowSize;
		}//GetOptimalSize

		/* Retrieve the values for all the checked items in this checked list box*/
		public object [] GetCheckedListItems()
		{
			// Reads the selected items of the list box and returns their display values.
			// Returns an empty array when this is not a list or the list has no items.
			ArrayList arrTempReturnList=new ArrayList();
			
			if ((this.targetControlType==controlType.ctList) && (this.listContents.Count>0))
			{			
				foreach (DictionaryEntry dctEntry in ((ListBox)this.targetControl).SelectedItems)
				{
					arrTempReturnList.Add(dctEntry.Value);
				}//foreach 
			}//if checked list box
			
			return (arrTempReturnList.ToArray());
		}//GetCheckedListItems

		/* Call this method to remove an InterrogatorControl from its parent.
		 * It is important that you get the controlName right to ensure that you remove the correct control*/
		public void RemoveInterrogatorControl(string controlName)
		{

			// Children visited before a match are searched recursively. The loop stops at the
			// first direct match, right after the collection changes.
			foreach (InterrogatorControl iocTemp in this.childControls)
			{
				if (iocTemp.ControlName==controlName)
				{
					iocTemp.ClearControls();
					iocTemp.TargetControl.Parent.Controls.Remove(iocTemp.TargetControl);
					if (iocTemp.DescriptionLabel!=null)
					{
						if (iocTemp.DescriptionLabel.Parent!=null)
						{
							iocTemp.DescriptionLabel.Parent.Controls.Remove(iocTemp.DescriptionLabel);
						}//if 
					}//if description label
					if (iocTemp.HelpIconLabel!=null)
					{
						if (iocTemp.HelpIconLabel.Parent!=null)
						{
							iocTemp.HelpIconLabel.Parent.Controls.Remove(iocTemp.HelpIconLabel);
						}//if 
					}//if help icon
					
					this.childControls.Remove(iocTemp.ControlName);			
					descriptionsSet=false;
					break;
				}//if found 
				iocTemp.RemoveInterrogatorControl(controlName);				
			}//for
		}//RemoveInterrogatorControl
		/* Call this method to highlight the foreground of the control to red*/
		public void HighlightControl(bool useHighlight)
		{
			this.HighlightControl(useHighlight, Color.Red);
		}//HighlightControl
		/* Call this method to highlight the control with a particular foreground*/
		public void HighlightControl(bool useHighlight, Color highlightForeColour)
		{
			if (useHighlight)
			{
				// The original colour is saved only on the first highlight, so highlighting again
				// in another colour still restores the original.
				if (!this.highlightControl)
				{
					this.defaultControlColour=GetCurrentControlColour();
				}//if				
				this.highlightControl=true;				
				SetCurrentControlColour(highlightForeColour);
			}//if				
			else 	
			{
				if (this.highlightControl)
				{
					SetCurrentControlColour(this.defaultControlColour);
				}//if 
				this.highlightControl=false;
			}//else 
		}//HighlightControl
		/* Call this method to add a child control to the collection of child controls stored by this control
		 * You should only call this method after setting the interrogatorControl.TargetControl.Parent property to something other than null*/
		public void AddChildInterrogatorControl(InterrogatorControl interrogatorControl)
		{
			this.childControls.AddInterrogatorControl(interrogatorControl);

			//Also, ensure that we automatically add the child TargetControl to us if we're a frame, panel or a usercontrol
			if ((this.targetControlType==controlType.ctFrame) || (this.targetControlType==controlType.ctPanel) || (this.targetControlType==controlType.ctUserControl))
			{
				if (interrogatorControl!=null)
				{                    
					this.targetControl.Controls.Add(interrogatorControl.TargetControl);					
                    // Hidden until layout shows it.
                    interrogatorControl.targetControl.Visible = false;
				}//if
			}//if 
			interrogatorControl.Container=this.targetControl;
		}//AddChildInterrogatorControl
		#endregion //Public methods

		#region Private methods
		/// <summary>
		/// Binds a list or combo to listContents, with Key as the value member and Value as the
		/// display member. If it is already bound to that list, setting DataSource again would
		/// change nothing. So the binding is refreshed to show the items, and the old position is
		/// put back. Events are muted meanwhile so the refresh raises no
		/// ActionOccurred. This path needs MainInterrogator to be set.
		/// </summary>
		private void BindControls()
		{
			bool boolAlreadyBound=false;
			switch(this.targetControlType)
			{
				case ( controlType.ctCombo):
					ComboBox cboTemp = (ComboBox)targetControl;
					if ((cboTemp.DataSource==null) || (cboTemp.DataSource!=this.listContents))
					{
						cboTemp.DataSource=listContents;
						cboTemp.DisplayMember="Value";
						cboTemp.ValueMember="Key";
					}//if nothing bound
					else
					{
						boolAlreadyBound=true;
					}//else already bound
					break;
				case (controlType.ctList):
					ListBox lstTemp = (ListBox)targetControl;
					if ((lstTemp.DataSource==null) || (lstTemp.DataSource!=this.listContents))
					{
						lstTemp.DataSource=listContents;
						lstTemp.DisplayMember="Value";
						lstTemp.ValueMember="Key";
					}//if nothing bound
					else
					{
						boolAlreadyBound=true;
					}//else already bound
					break;
			}//switch 
			if (boolAlreadyBound)
			{
				bool suspendCurrentValue;
				suspendCurrentValue=this.suspendValueChangeEvents;
				this.suspendValueChangeEvents=true;
				int position = mainInterrogator.BindingContext[this.listContents].Position;
				((CurrencyManager)this.mainInterrogator.BindingContext[this.listContents]).Refresh();
				this.mainInterrogator.BindingContext[this.listContents].Position = 
					position;
				this.suspendValueChangeEvents=suspendCurrentValue;
			}//if already bound then the listBox values haven't been selected (because we need to call CurrencyManager.Refresh)
			//so we'll call it here
		}//BindControls


		/// <summary>
		/// Refreshes the binding the same way as BindControls, then moves the position to the first
		/// entry whose key matches. Returns false when nothing matches, leaving the earlier
		/// position. A list matches a null key against a null entry key; a combo never matches a
		/// null key.
		/// </summary>
		private bool SelectListValue(object key)
		{
			int y;
			if (listContents!=null)
			{
				bool suspendCurrentValue;
				suspendCurrentValue=this.suspendValueChangeEvents;
				this.suspendValueChangeEvents=true;

				int position = mainInterrogator.BindingContext[listContents].Position;
				((CurrencyManager)mainInterrogator.BindingContext[listContents]).Refresh();
				mainInterrogator.BindingContext[listContents].Position = position;
			

				this.suspendValueChangeEvents=suspendCurrentValue;

				//Find the correct (first) value to select
				if (this.TargetControlType==controlType.ctList)
				{
					y=0;
					ListBox lstTemp=(ListBox)this.targetControl;
					foreach(DictionaryEntry dctEntryInList in this.listContents)
					{
						if (Equals(key, dctEntryInList.Key))
						{
							mainInterrogator.BindingContext[listContents].Position=y;
							return true;
						}//if found
						y=y+1;
					}//foreach entry in list
				}//if a list box
				else if (this.TargetControlType==controlType.ctCombo)
				{
					y=0;
					ComboBox cboTemp=(ComboBox)this.targetControl;
					foreach(DictionaryEntry dctEntryInList in this.listContents)
					{
						if (key!=null)
						{
							if (key.Equals(dctEntryInList.Key))
							{
								mainInterrogator.BindingContext[listContents].Position=y;
								return true;
							}//if found
						}//if not null
						y=y+1;
					}//foreach entry in list
				}//if a combo box
			}//if the list box has already been bound
			return false;
		}//SelectListValue

		/// <summary>
		/// Walks forward from startControlIndex, adding height plus gap of shown children until the
		/// target height is reached. endIndex is the last index looked at, which may be a hidden
		/// child or the last child. The returned height leaves out the last shown control once more
		/// than one was taken; callers here only use endIndex.
		/// </summary>
		private double HeightForColumn(int startControlIndex, double averageHeightPerColumn, out int endIndex)
		{
			double intHeightSoFar;
			int intIndexLastControlInCurrentColumn, intFinishIndexOut;
			intHeightSoFar=0;
			intIndexLastControlInCurrentColumn=startControlIndex-1;
			intFinishIndexOut=intIndexLastControlInCurrentColumn;
			while ((intHeightSoFar<averageHeightPerColumn) && (intIndexLastControlInCurrentColumn<(this.childControls.Count-1)))
			{
				intIndexLastControlInCurrentColumn=intIndexLastControlInCurrentColumn+1;
				if (this.childControls[intIndexLastControlInCurrentColumn].ShowControl)
				{
					intFinishIndexOut=intIndexLastControlInCurrentColumn;
					intHeightSoFar=intHeightSoFar+this.childControls[intIndexLastControlInCurrentColumn].TargetHeight+this.verticalGap;
				}//if 
			}//while
			if (intFinishIndexOut>startControlIndex)
			{
				intHeightSoFar=intHeightSoFar-this.childControls[intFinishIndexOut].TargetHeight-this.verticalGap;
			}//if 
			endIndex=intIndexLastControlInCurrentColumn;		
			return intHeightSoFar;
		}//HeightForColumn

		/* Call this method to set up the description label in the container*/
		private void SetupControlLabel()
		{
			Label lblTemp;
			if (this.descriptionLabel!=null)
			{					
				lblTemp=(Label)this.descriptionLabel;
				lblTemp.AutoSize=true;
				lblTemp.Text=description;
				// Container must be set. The label is added there at its natural size, which
				// GetLongestDescriptionLabel then measures.
				this.Container.Controls.Add(lblTemp);
				lblTemp.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			}//if label!=null
		}//SetupControlLabel
		private void SetDescriptions()
		{
			foreach (InterrogatorControl cwfTemp in this.childControls)
			{
				cwfTemp.ShowDescription();
			}//foreach 
			this.descriptionsSet=true;
		}//SetDescriptions

		private void SetDefaultValues()
		{
			foreach (InterrogatorControl cwfTemp in this.childControls)
			{
				cwfTemp.ShowDefaultValue(false);
			}//foreach 
			this.defaultsSet=true;
		}//SetDefaultValues
		private int ResizeAmount(int containerHeight, double currentColumnHeight)
		{
			// Starts at index 1 and runs to the last child.
			return ResizeAmount(containerHeight, currentColumnHeight, 1, -1);
		}//ResizeAmount
		/// <summary>
		/// Extra height per resizable control so the column fills containerHeight: positive grows,
		/// negative shrinks. E.g. container 300, column 240 and 3 growable controls give 20 each.
		/// The second count drops shown controls that would end at 2 pixels or less and shares
		/// again. So a shortfall of 60 over 3 controls is -20 each, but if one is 15 high only 2
		/// remain and each gets -30. If none remain, the first share is kept; if none are resizable
		/// at all, the result is 0. Casts truncate toward zero.
		/// </summary>
		private int ResizeAmount(int containerHeight, double currentColumnHeight, int startControlIndex, int endControlIndex)
		{
			int intShrinkable, intVertOut;
			bool shrinkMode;
			
			shrinkMode= containerHeight-currentColumnHeight <0;
			intShrinkable=NumberOfResizableControls(true, shrinkMode, startControlIndex, endControlIndex);				
			if (intShrinkable>0)
			{
				intVertOut=(int)((containerHeight-currentColumnHeight)/intShrinkable);
				intShrinkable=NumberOfResizableControlsCurrentlyValid(intVertOut, true, shrinkMode, 
					startControlIndex, endControlIndex);
				if (intShrinkable >0)
				{
					intVertOut=(int)((containerHeight-currentColumnHeight)/intShrinkable);
				}//if 
			}//if intShrinkable>0
			else
			{
				intVertOut=0;
			}//if intShrinkable>0
			return intVertOut;
		}//ResizeAmount
		/// <summary>
		/// Places every child in columns inside this container. Children flow top to bottom and
		/// move to the next column once the running height passes the target for the remaining
		/// columns. NumberOfColumns must be at least 1 because it is divided by. Descriptions must
		/// be set first, because label widths decide the indent.
		/// </summary>
		private void LayoutContainedControls()
		{			
			Control currentControl;
			int intTotalHeight, intCurrentHeight, containerHeight, intVertOut, columnWidth, leftPos, topPos, nextTop;
			int xAdjust, intHorizAdjust,topModifier;
			double intAvgHeight;

			bool setEmptyControl = false;
			bool shrinkMode;
            bool addHelpIcon;
			Label descriptionLabel;
			Label lblTemp;
			int intIndexFinishControl;			
			int intMaxWidth=GetWidestControl(false);
			int intLongestLabel=GetLongestDescriptionLabel();
			int x=1,i=0,intHeightPrevColumn=0;


			intTotalHeight=GetTotalHeightOfContainedControls();
			containerHeight=this.ActualHeight;
			// Width per column after the column gap and both side borders, e.g. width 400, gap 2,
			// 2 columns and border 8 give 398/2-16 = 183. It is then raised to the widest control
			// that cannot shrink, and never goes below 10.
			columnWidth=(this.ActualWidth-this.gapBetweenColumns)/this.numberOfColumns-(this.borderLeftRight*2);

			if (columnWidth<intMaxWidth)
			{
				columnWidth=intMaxWidth;
			}//if columnWidth Too small 
			if (columnWidth <10)
			{
				columnWidth=10;
			}//if  fringe case

			// Same target column height as in GetHeightOfTallestColumn, plus the top and bottom
			// borders as slack.
			if (this.childControls.Count % (this.numberOfColumns)>0)
			{
				intAvgHeight=((intTotalHeight/this.childControls.Count)*((this.childControls.Count/this.numberOfColumns)+1));
			}//if 
			else
			{
				intAvgHeight=(double)intTotalHeight/(this.numberOfColumns);
			}//else evenly balanced number of controls in each column
			//Assume a few pixels missing of leaway for the border area...
			intAvgHeight=intAvgHeight+this.borderTopBottom*2;
			// Only the end index is used here. It bounds the controls of the first column that
			// share the extra or missing height worked out next. A share of 0 or less puts the
			// column in shrink mode.
			HeightForColumn(0,intAvgHeight, out intIndexFinishControl);
			intVertOut=ResizeAmount(containerHeight, intAvgHeight, 1, intIndexFinishControl);
			shrinkMode=intVertOut<=0;
			leftPos=borderLeftRight;
			topPos=borderTopBottom;
			intCurrentHeight=borderTopBottom;

			x=1;
			i=0;
			intHeightPrevColumn=0;
            addHelpIcon = false;
			foreach (InterrogatorControl cwfTemp in this.childControls)
			{
                addHelpIcon = false;
				if (cwfTemp.ShowHelpIcon && cwfTemp.ImgHelpIcon!=null && cwfTemp.HelpIconLabel!=null)
				{
					if (!String.IsNullOrEmpty(cwfTemp.WhatsThisText) || cwfTemp.WhatsThisImage!=null)
					{
						addHelpIcon =true;
					}//if
				}//if
				i=i+1;
				setEmptyControl=false;
				currentControl=cwfTemp.TargetControl;
				targetControl.Controls.Add(currentControl);

				// Hidden children are still added to the container and laid out, but their label
				// stays hidden and topPos does not move.
				if (!cwfTemp.showControl)
				{
					currentControl.Visible=false;
					descriptionLabel=cwfTemp.DescriptionLabel;
					if (descriptionLabel!=null)
					{
						descriptionLabel.Visible=false;
					}//if label!=null
					cwfTemp.LayoutControls();
				}//showControl=false then don't show it
				else
				{
					//Display this control:				
					//First find out the gap, depending on whether we're any kind of frame or panel 
					if ((cwfTemp.TargetControlType==controlType.ctFrame) || (cwfTemp.targetControlType==controlType.ctPanel))
					{
						topModifier=verticalGap;
					}//if ctFrame
					else
					{
						topModifier=verticalGap;
					}//else 

					if (cwfTemp.AllowVerticalResize(shrinkMode))
					{							
						// A resized control never gets less than 2 pixels; at 2 pixels it and its
						// label are hidden instead (setEmptyControl).
						if (cwfTemp.TargetHeight+intVertOut>2)
						{
							nextTop=topPos+cwfTemp.TargetHeight+intVertOut;
						}//if 
						else
						{
							nextTop=topPos+2;
						}//else
					}//if thsi control is allowed to resize
					else
					{
						nextTop=topPos+cwfTemp.TargetHeight;
					}//else not allowed to have this control resized in this manner
					
					intCurrentHeight+=cwfTemp.TargetHeight;
					// A column break needs three things: the running height is past the target,
					// this is not the last column, and the current column already holds a control.
					// A control taller than the target that starts a column therefore stays there.
					if (((intCurrentHeight>intAvgHeight) && (x<this.numberOfColumns)) && (topPos>this.borderTopBottom))
					{													
						//if we haven't reached the number of columns yet, and we've gone past the alloted height, then move this
						//control to the next column...
						leftPos=leftPos+columnWidth+this.gapBetweenColumns;
						topPos=this.borderTopBottom;
						// Height of the closed column without the control being moved and its gap,
						// so the next target is spread only over what is left.
						intHeightPrevColumn+=intCurrentHeight-cwfTemp.TargetHeight-topModifier;

						// childControls.Count-i+1 is the number of children not yet placed,
						// counting this one, because i is already 1-based for the current child.
						// E.g. 10 children with i = 5 leave 6 to spread over the remaining
						// columns.
						if ((childControls.Count-i+1)%(this.numberOfColumns-x)>0)
						{
							intAvgHeight=((intTotalHeight-intHeightPrevColumn)/(childControls.Count-i+1))*((childControls.Count-i+1)/(this.numberOfColumns-x)+1);
						}//if 
						else
						{
							intAvgHeight=(intTotalHeight-intHeightPrevColumn)/(this.numberOfColumns-x);
						}//else evenly balanced number of controls in each column						
						//Assume a few pixels missing of leaway for the border area...
						intAvgHeight=intAvgHeight+(this.borderTopBottom*2);
						x=x+1;
						// i-1 is the zero-based index of the current child, which now opens the
						// new column.
						HeightForColumn(i-1,intAvgHeight, out intIndexFinishControl);
						intVertOut=ResizeAmount(containerHeight, intAvgHeight, i, intIndexFinishControl);
						shrinkMode=intVertOut<=0;

						if (cwfTemp.AllowVerticalResize(shrinkMode))
						{
							if (cwfTemp.TargetHeight+intVertOut>2)
							{
								nextTop=topPos+cwfTemp.TargetHeight+intVertOut+topModifier;
							}//if resizing will be successful 
							else
							{
								nextTop=topPos+2;
							}//else resizing no good
						}//if this control is allowed to resize in this manner
						else
						{
							nextTop=topPos+cwfTemp.TargetHeight+topModifier;
						}//else not allowed to be resized in this manner
												
						intCurrentHeight=this.borderTopBottom+cwfTemp.TargetHeight+topModifier;
					}//if intCurrentHeight>intAvgHeight && x<this.numberOfColumns && topPos>... (we need to put the cinrol into a new column
					else
					{
						// The gap after a control is added here only when it stays in its column;
						// after a column break it is already part of nextTop.
						nextTop+=topModifier;
						intCurrentHeight+=topModifier;
					}//else we aren't moving the control to a new column
					
					currentControl.Top=topPos;
					if (cwfTemp.Justification==controlJustification.cwIndented)
					{
						// Indented controls start after the longest label, the label gap and their
						// own Indent. If that does not fit in the column, the control sits at the
						// column edge and its label is hidden.
						intHorizAdjust=intLongestLabel+this.gapBetweenLabelAndControl+cwfTemp.Indent;
						if ((columnWidth-intHorizAdjust)<0)
						{							
							xAdjust=0;
						}//if 
						else
						{
							xAdjust=intHorizAdjust;
						}//else 
					}//if indent
					else
					{
						xAdjust=0;										
					}//else justify left
					
					// A control that is too wide shrinks to the column if allowed, otherwise it
					// keeps its own width. A narrower control grows to fill the column if allowed.
					if ((cwfTemp.TargetWidth+xAdjust)>columnWidth)
					{
						if (cwfTemp.AllowHorizontalResize(true))
						{
							currentControl.Width=columnWidth-xAdjust;
						}//if 
						else
						{
							currentControl.Width=cwfTemp.targetWidth;
						}//else 
					}//if can't fit current width into column
					else if (cwfTemp.AllowHorizontalResize(false))
					{
						currentControl.Width=(columnWidth)-xAdjust;
					}//else if resizing to entire column area
					else
					{
						currentControl.Width=cwfTemp.TargetWidth;
					}//else

					currentControl.Left=leftPos+xAdjust;
					
					if (cwfTemp.AllowVerticalResize(shrinkMode))
					{					
						if (cwfTemp.TargetHeight+intVertOut>2)
						{
							currentControl.Height=cwfTemp.TargetHeight+intVertOut;
						}//if 
						else
						{
							currentControl.Height=2;
							setEmptyControl=true;
						}//else 
					}//if 
					else
					{
						currentControl.Height=cwfTemp.TargetHeight;
					}//else 
                    if (addHelpIcon)
                    {
                        cwfTemp.HelpIconLabel.Width = cwfTemp.ImgHelpIcon.Width;
                        cwfTemp.HelpIconLabel.Height = cwfTemp.ImgHelpIcon.Height;
                        cwfTemp.HelpIconLabel.Image = cwfTemp.imgHelpIcon;
                        
                        this.targetControl.Controls.Add(cwfTemp.HelpIconLabel);
                        // The icon goes 5 pixels right of the control when this test passes,
                        // otherwise against the right edge of the column. It is centred on the
                        // control's height.
                        if (currentControl.Width + currentControl.Left + cwfTemp.ImgHelpIcon.Width + 5 < columnWidth)
                        {
                            cwfTemp.HelpIconLabel.Left = currentControl.Left + currentControl.Width + 5;
                        }
                        else
                        {
                            cwfTemp.HelpIconLabel.Left = leftPos + columnWidth - cwfTemp.ImgHelpIcon.Width;
                        }
                        cwfTemp.HelpIconLabel.Top = topPos + (currentControl.Height - cwfTemp.ImgHelpIcon.Height) / 2;
                        cwfTemp.HelpIconLabel.BringToFront();
                    }


					descriptionLabel=cwfTemp.DescriptionLabel;
					if (descriptionLabel!=null)
					{
						//we want to lay it out:
						if (cwfTemp.UseDescriptionLabel)
						{
							//Lay the text out
							lblTemp=(Label)descriptionLabel;
														
							lblTemp.AutoSize=false;
							lblTemp.Width=intLongestLabel;
							lblTemp.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
							this.targetControl.Controls.Add(lblTemp);
							lblTemp.Left=leftPos;
							//if this is a frame then adjust the top position for this label by the frame's border:
							if ((cwfTemp.targetControlType==controlType.ctFrame)||(cwfTemp.targetControlType==controlType.ctPanel)||(cwfTemp.targetControlType==controlType.ctUserControl))
							{
								// Frame, panel and user control labels are shifted down by that
								// child's own top border.
								lblTemp.Top=topPos+cwfTemp.WhitespaceBorderTopBottom;
							}//if frame or panel or usercontrol
							else
							{
								lblTemp.Top=topPos;
							}//else

							//if xadjust=0, then don't show the text
							if (xAdjust==0)
							{
								lblTemp.Visible=false;
							}//if 
							else
							{
								lblTemp.Visible=!setEmptyControl;
							}//else xAdjust!=0 then show it...
						}//if you should show the descriptions
						else
						{
							//Hide the description label
							lblTemp=(Label)descriptionLabel;
							lblTemp.Visible=false;
						}//else, don't show the descriptions
						lblTemp.Enabled=cwfTemp.enableControl;
					}//if description label!=null
					
					// The child's own layout runs after its size is set, since it reads
					// ActualWidth and ActualHeight.
					cwfTemp.LayoutControls();
					currentControl.Visible=!setEmptyControl;
					currentControl.Enabled=cwfTemp.enableControl;
					topPos=nextTop;
				}//else show this control
			}//foreach 
		}//LayoutContainedControls	

		public void LayoutControlIndications()
		{		
			
			// Reads the children's positions, so run this after layout. Indicators are created on
			// demand, placed just left of the control's top edge, and removed when IndicateControl
			// is off. Nested children are handled recursively.
			foreach (InterrogatorControl icTemp in this.childControls)
			{
				if (icTemp.IndicateControl)
				{
					if (icTemp.IndicatorLabel==null)
					{
					 	icTemp.IndicatorLabel=new Label();
					}//if null 
					
					Label lTemp=icTemp.IndicatorLabel;

					if (icTemp.IndicationImage==null)
					{
						lTemp.Font=new Font(this.targetControl.Font,
							FontStyle.Bold|this.targetControl.Font.Style);							
						lTemp.Text="·";
						lTemp.AutoSize=true;
					}
					else
					{
						lTemp.Image=icTemp.IndicationImage;
						lTemp.Size=icTemp.IndicationImage.Size;
					}//else

					if (!this.targetControl.Controls.Contains(lTemp))
					{
						this.targetControl.Controls.Add(lTemp);
					}//if 

					lTemp.Left=icTemp.targetControl.Left-lTemp.Width;
					lTemp.Top=icTemp.targetControl.Top;
					lTemp.BringToFront();
				}
				else
				{
					if (icTemp.IndicatorLabel!=null)
					{
						if (this.targetControl.Controls.Contains(icTemp.IndicatorLabel))
						{
							this.targetControl.Controls.Remove(icTemp.IndicatorLabel);
						}//if 
					}//if 
					icTemp.IndicatorLabel=null;
				}//else 
				icTemp.LayoutControlIndications();					
			}//foreach 
		}//LayoutControlIndications

		private int NumberOfResizableControls(bool vertically, bool canShrink, int startControlIndex, int endControlIndex)
		{
			int intOut=0;
			InterrogatorControl cwfTemp;
			// A negative or too large end means the last child. The start is not checked.
			if (endControlIndex<0 || endControlIndex>=this.childControls.Count)
			{
				endControlIndex=this.childControls.Count-1;
			}//if asks for incorrect region
			for (int x=startControlIndex;x<=endControlIndex;x++)
			{					
				cwfTemp=this.childControls[x];		
				if (vertically)
				{
					if (cwfTemp.AllowVerticalResize(canShrink))
					{
						intOut+=1;
					}//if 
				}//if vertically 
				else
				{
					if (cwfTemp.AllowHorizontalResize(canShrink))
					{
						intOut+=1;
					}//if cwfTemp.Allow
				}//else 
			}//for
			return intOut;
		}//NumberOfResizableControls
		private int NumberOfResizableControlsCurrentlyValid(int resizeByAmount, bool vertically, bool canShrink, 
			int startControlIndex, int endControlIndex)
		{
			int intOut=0;
			InterrogatorControl cwfTemp;
			if (endControlIndex<0 || endControlIndex>=this.childControls.Count)
			{
				endControlIndex=this.childControls.Count-1;
			}//if asks for incorrect region
			for (int x=startControlIndex;x<=endControlIndex;x++)
			{					
				cwfTemp=this.childControls[x];			
				
				if (cwfTemp.ShowControl)
				{
					if (vertically)
					{						
						if ((cwfTemp.TargetHeight+resizeByAmount>2) && cwfTemp.AllowVerticalResize(canShrink))
						{
							intOut+=1;
						}//if 
					}//if vertically 
					else
					{
						if (cwfTemp.AllowHorizontalResize(canShrink))
						{
							intOut+=1;
						}//if 
					}//else 
				
				}//if 
			}//for
			return intOut;
		}//NumberOfResizableControlsCurrentlyValid

		/* Call this method to measure the width in pixels of the longest description label of all of the controls held by this container
		 * This method ignores controls where the UseDescriptionLabel method has been set to false*/
		private int GetLongestDescriptionLabel()
		{
			Label lblTemp;
			// MinimumIndent is the floor for the indent, even when no label is that wide.
			int intMaxWidth=this.MinimumIndent;
						
			foreach (InterrogatorControl cwfTemp  in this.childControls)
			{
				lblTemp=cwfTemp.DescriptionLabel;
				if (lblTemp!=null)
				{
					if (cwfTemp.UseDescriptionLabel && lblTemp.Width>intMaxWidth)
					{
						intMaxWidth=lblTemp.Width;
					}//if 
				}//if 
			}//foreach 
			return intMaxWidth;
		}//GetLongestDescriptionLabel

		private int GetWidestControl()
		{
			return GetWidestControl(true);
		}
		/// <summary>
		/// Descriptions are set first, since the indent depends on label widths. Indented controls
		/// count label, gap and their own width. When shrinkable controls are left out, those count
		/// only label and gap.
		/// </summary>
		private int GetWidestControl(bool includeShrinkableControls)
		{
			int intMaxWidth=0;			
			if (!descriptionsSet)
			{//Before calculating the width of this control, we need to ensure that all the contained controls have their descriptions set
				this.SetDescriptions();									
			}//if descriptions not set
			int intCurrentWidth;
			int intLongestLabel;
			intLongestLabel=GetLongestDescriptionLabel();
			foreach (InterrogatorControl cwfTemp in this.childControls)
			{
				if (cwfTemp.ShowControl)
				{
					intCurrentWidth=0;
					if (cwfTemp.justification==controlJustification.cwLeft)
					{
						if (includeShrinkableControls)
						{
							intCurrentWidth=cwfTemp.TargetWidth;
						}//if
						else 
						{
							if (!cwfTemp.AllowHorizontalResize(true))
							{
								intCurrentWidth=cwfTemp.TargetWidth;
							}//if 
						}//else 
					}//if justify left
					else
					{									
						if (includeShrinkableControls)
						{
							intCurrentWidth=intLongestLabel+cwfTemp.TargetWidth+gapBetweenLabelAndControl;					
						}//if 
						else 
						{
							if (!cwfTemp.AllowHorizontalResize(true))
							{
								intCurrentWidth=intLongestLabel+cwfTemp.TargetWidth+gapBetweenLabelAndControl;								
							}
							else
							{
								intCurrentWidth=intLongestLabel+gapBetweenLabelAndControl;
							}//else 
						}//else 
					}//else justify indent
					if (intCurrentWidth>intMaxWidth)
					{
						intMaxWidth=intCurrentWidth;
					}//if 
				}//if 
			}//foreach 
			return intMaxWidth;
		}//GetWidestControl

		private Color GetCurrentControlColour()
		{			
			return(this.targetControl.ForeColor);
		}//GetCurrentControlColour		
		private void SetCurrentControlColour(Color newColour)
		{
			this.targetControl.ForeColor=newColour;
		}//SetCurrentControlColour

		private void SetDefaultWhitespace()
		{
			if (this.targetControlType==controlType.ctFrame)
			{
				borderLeftRight=8;
				// Frames get a deeper top border than other containers.
				borderTopBottom=14;
			}//if 
			else
			{
				borderLeftRight=8;
				borderTopBottom=6;
			}//else 
		
		}//SetDefaultWhitespace

		private void InitialiseTooltip()
		{				
			if (targetControl!=null)
			{
				if (this.targetToolTip==null)
				{
					// One tooltip per instance; it shows again after 100 ms and stays up for a
					// minute.
					this.targetToolTip=new ToolTip();
					targetToolTip.ReshowDelay=100;
					targetToolTip.AutoPopDelay=1000*60;
				}//if
				targetToolTip.SetToolTip(targetControl, this.TooltipText);
			}//if
		}//InitialiseTooltip

		private void InitialiseEventHandlers()
		{
			// Handlers are attached only once. The description label's hover is attached only if
			// the label exists at that moment.
			if (!this.eventsInitialised)
			{
				if ((targetControl!=null) && (targetControlType!=controlType.ctNone) )
				{
					switch (this.targetControlType)
					{
						case (controlType.ctButton):
							((Button)this.targetControl).Click+=new System.EventHandler(this.targetControl_Click);
							break;
						case (controlType.ctCheckBox):
							((CheckBox)this.targetControl).CheckedChanged+=new System.EventHandler(this.targetControl_CheckedChanged);
							break;
						case (controlType.ctOption):
							((RadioButton)this.targetControl).CheckedChanged+=new System.EventHandler(this.targetControl_CheckedChanged);
							break;
						case (controlType.ctCombo):
							((ComboBox)this.targetControl).SelectedValueChanged+=new System.EventHandler(this.targetControl_SelectedValueChanged);
							break;
						case (controlType.ctList):
							((ListBox)this.targetControl).SelectedValueChanged+=new System.EventHandler(this.targetControl_SelectedValueChanged);
							break;
						case controlType.ctLabel:
						case controlType.ctTextBox:
							this.targetControl.TextChanged+=new System.EventHandler(this.targetControl_TextChanged);
							break;
						case (controlType.ctSlider):
							((TrackBar)this.targetControl).ValueChanged+=new System.EventHandler(this.targetControl_ValueChanged);
							break;
						case (controlType.ctUpDown):
							((NumericUpDown)this.targetControl).ValueChanged+=new System.EventHandler(this.targetControl_ValueChanged);
							break;
					}//switch on targetControl
					
					this.targetControl.MouseHover+=new EventHandler(targetControl_MouseHover);
					this.eventsInitialised=true;

					if (this.descriptionLabel!=null)
					{
						this.descriptionLabel.MouseHover+=new EventHandler(targetControl_MouseHover);
					}//if 
				}//if 
			}//if 
		}//InitialiseEventHandlers

		private void RemoveEventHandlers()
		{
			
		}//RemoveEventHandlers
		#endregion //Private methods

		#region Accessors
		/* This control is the description label that accompanies the target control*/
		public Label DescriptionLabel
		{
			get 
			{
				return this.descriptionLabel;
			}//get 
			set 
			{
				this.descriptionLabel=value;
			}//set 
		}//DescriptionLabel
		/* Number of columns into which this control is divided*/
		public int NumberOfColumns
		{
			get 
			{
				return this.numberOfColumns;
			}//get 
			set 
			{
				this.numberOfColumns=value;
			}//set 
		}//NumberOfColumns
		/* The control type for this interrogator control*/
		public controlType TargetControlType
		{
			get 
			{
				return(this.targetControlType);
			}//get 
			// Setting the type resets UseDescriptionLabel for that type, so set
			// UseDescriptionLabel after it. Borders go back to the type defaults unless a border
			// was set explicitly, and lists and combos are rebound.
			set 
			{				
				this.targetControlType=value;
				switch (value)
				{
					case controlType.ctLabel:
					case controlType.ctTextBox:
					case controlType.ctUpDown:
					case controlType.ctSlider:
					case controlType.ctCombo:
					case controlType.ctList:
							this.useDescriptionLabel=true;
						break;
					default:
							this.useDescriptionLabel=false;
						break;
				}//switch
				if (!defaultWhitespaceOverridden)
				{
					this.SetDefaultWhitespace();
				}//if	
				this.BindControls();
			}//set 
		}//TargetControlType

		/* The group name tells us how to lay this control out*/
		public string GroupName
		{
			get 
			{
				return this.groupName;
			}//get 
			set 
			{
				this.groupName=value;
			}//set 
		}//GroupName

		public string ControlName
		{
			get 
			{
				return targetControlName;
			}//get 
			set 
			{
				this.targetControlName=value;
			}//set 
		}//ControlName

		public controlJustification Justification
		{
			get 
			{
				return(this.justification);
			}//get 
			set 
			{
				this.justification=value;
			}//set 
		}//Justification
		public int Indent
		{
			get 
			{
				return(this.indent);
			}//get 
			set 
			{
				this.indent=value;
			}//set 
		}//Indent

		public InterrogatorControlCollection ChildControls
		{
			get 
			{
				return this.childControls;
			}//get 
			set 
			{
				this.childControls=value;
			}//set 
		}//ChildControls

		/* double forming the lower limit in the range of numbers that a slider or updown control should return*/
		public double LowerLimit
		{
			get 
			{
				return(this.lowerLimit);
			}//get 
			set 
			{
				this.lowerLimit=value;
			}//set 
		}//LowerLimit

		/* double forming the upper limit in the range of numbers that a slider or updown control should return
		 * */
		public double UpperLimit
		{
			get 
			{
				return this.upperLimit;
			}//get 
			set 
			{
				this.upperLimit=value;
			}//set 
		}//UpperLimit

		/* The target control width*/
		public int TargetWidth
		{
			get 
			{
				return this.targetWidth;
			}//get 
			// Zero or negative takes the control's current width, so targetControl must be set
			// before this.
			set 
			{
				if (value>0)
				{
					this.targetWidth=value;
				}//if 
				else
				{
					this.targetWidth=targetControl.Width;
				}//else 
			}//set 
		}//TargetWidth

		public int TargetHeight
		{
			get 
			{
				return this.targetHeight;
			}//get 
			set 
			{
				if (value>0)
				{
					this.targetHeight=value;
				}//if 
				else
				{
					this.targetHeight=targetControl.Height;
				}//else 
			}//set 
		}//TargetHeight

		public object DefaultValue
		{
			get 
			{
				return defaultValue;
			}//get 
			set 
			{
				this.defaultValue=value;				
			}//set 
		}//DefaultValue

		/* Description that goes with the target control*/
		public string Description
		{
			get 
			{
				return this.description;
			}//get 
			set 
			{
				this.description=value;
				// The description doubles as the What's This title until WhatsThisTitle is set.
				if (!this.whatsThisTitleSpecified)
				{
					this.whatsThisTitle=value;
				}//if 
			}//set 
		}//Description

		/* The target control*/
		public Control TargetControl
		{
			get 
			{
				return this.targetControl;
			}//get 
			set 
			{
				this.targetControl=value;
				this.InitialiseTooltip();
			}//set 
		}//TargetControl

		public int ActualHeight
		{
			get 
			{
				// User controls use the client area, leaving out borders and scroll bars.
				if (targetControlType==controlType.ctUserControl)
				{
					return ((UserControl)this.targetControl).ClientSize.Height;
				}//if user control
				else
				{
					return this.targetControl.Height;
				}//else
			}//get 
		}//ActualHeight
		public int ActualWidth
		{
			get 
			{
				if (targetControlType==controlType.ctUserControl)
				{
					return ((UserControl)this.targetControl).ClientSize.Width;
				}//if user control
				else
				{
					return this.targetControl.Width;
				}//else
			}//get 
		}//ActualWidth

		/* Vertical gap between controls*/
		public int WhitespaceVerticalGap
		{
			get 
			{
				return this.verticalGap;
			}//get 
			set 
			{
				this.verticalGap=value;
			}//set 
		}//WhitespaceVerticalGap
		/* Horizontal gap between controls*/
		public int WhitespaceHorizontalGap
		{
			get 
			{
				return this.horizontalGap;
			}//get 
			set 
			{
				this.horizontalGap=value;
			}//set 
		}//WhitespaceHorizontalGap
		/* Whitespace in border (top or bottom)*/
		public int WhitespaceBorderTopBottom
		{
			get 
			{
				return this.borderTopBottom;
			}//get 
			set 
			{
				this.borderTopBottom=value;
				this.defaultWhitespaceOverridden=true;
			}//set 
		}//WhitespaceBorderTopBottom

		/* Whitespace in border (left or right)*/
		public int WhitespaceBorderLeftRight
		{
			get 
			{
				return this.borderLeftRight;
			}//get 
			set 
			{
				this.borderLeftRight=value;
				this.defaultWhitespaceOverridden=true;
			}//set 
		}//WhitespaceBorderLeftRight
		/* The horizontal gap between columns*/
		public int WhitespaceGapBetweenColumns
		{
			get 
			{
				return this.gapBetweenColumns;
			}//get 
			set 
			{
				this.gapBetweenColumns=value;
			}//set 
		}//WhitespaceGapBetweenColumns

		/* The minimum indent allowed for this column - this is measured in pixels*/
		public int MinimumIndent
		{
			get 
			{
				return this.minimumIndent;
			}//get 
			set 
			{
				this.minimumIndent=value;
			}//set 
		}//MinimumIndent
		/* Call this method to use separate description labels for the target control*/
		public bool UseDescriptionLabel
		{
			get 
			{
				return useDescriptionLabel;
			}//get 
			set 
			{
				this.useDescriptionLabel=value;
			}//set 
		}//UseDescriptionLabels
		/* ShowControl determines whether or not to actually show the target control and the descriptionlabel (if there
		 * is one)*/
		public bool ShowControl
		{
			get 
			{
				return showControl;
			}//get 
			set 
			{
				showControl=value;
			}//set 
		}//ShowControl
		public bool AllowMultipleSelections
		{
			get 
			{
				return allowMultipleSelections;
			}//get 
			set 
			{
				this.allowMultipleSelections=value;
			}//set 
		}//AllowMultipleSelections
		public bool EnableControl
		{
			get 
			{
				return enableControl;
			}//get 
			set 
			{
				this.enableControl=value;
			}//set 
		}//EnableControl

		/* Call this method to get at the tooltip text for this control*/
		public string TooltipText
		{
			get 
			{
				return this.tooltipText;
			}//get 
			set 
			{
				tooltipText=value;
				this.InitialiseTooltip();
			}//set 
		}//TooltipText

		/* Call this method to determine whether or not to indicate the target control*/
		public bool IndicateControl
		{
			get 
			{
				return indicateControl;
			}//get 
			set 
			{
				this.indicateControl=value;
			}//set 
		}//IndicateControl
		/* Call this property to get the label that is laid out where the control is*/
		public Label IndicatorLabel
		{
			get 
			{
				return indicatorLabel;
			}//get 
			set 
			{
				this.indicatorLabel=value;
			}//set 
		}//IndicatorLabel
		/* Call this property to tweak the title to What's This fields*/
		public string WhatsThisTitle
		{
			get 
			{
				return(this.whatsThisTitle);
			}//get 
			set 
			{
				this.whatsThisTitle=value;
				this.whatsThisTitleSpecified=true;
			}//set 
		}//WhatsThisTitle(
		/* Call this method to tweak the contents for What's This fields*/
		public string WhatsThisText
		{
			get 
			{
				return(this.whatsThisText);
			}//get 
			set 
			{
				this.whatsThisText=value;
			}//set 
		}//WhatsThisText
		/* A reference to the actual control that contains this control
		 * (may be one of its <parents> , or an external control - such as a GroupBox or a Container). */
		public Control Container
		{
			get 
			{
				return(this.container);
			}//get 
			set 
			{
				this.container=value;
			}//set 
		}//Container

		/* This property allows you to tell the control which interrogator this control belongs to...*/
		public Interrogator MainInterrogator
		{
			set 
			{
				this.mainInterrogator=value;
			}//set 
		}//MainInterrogator

		public bool ShowMessageLabel
		{
			get 
			{
				return showMessageLabel;
			}//get 
			set 
			{
				this.showMessageLabel=value;
			}//set 
		}//ShowMessageLabel
		/* Set this to an Image to show it on the left side of each control - use this for replacing the default bullet points*/
		public Image IndicationImage
		{
			get 
			{
				return this.bulletPointImage;
			}//get 
			set 
			{
				this.bulletPointImage=value;				
			}//set 
		}//IndicationImage	
		public object RelatedValue
		{
			get 
			{
				return this.relatedValue;
			}//get 
			set 
			{
				this.relatedValue=value;
			}//set 
		}//RelatedValue
        /// <summary>
        /// HelpIcon used
        /// </summary>
        public System.Drawing.Image ImgHelpIcon
        {
            get { return imgHelpIcon; }
            set { imgHelpIcon = value; }
        }

        /// <summary>
        /// Whether to Show HelpIcon
        /// </summary>
        public bool ShowHelpIcon
        {
            get { return showHelpIcon; }
            set { showHelpIcon = value; }
        }

        /// <summary>
        /// Label - drawing image for Help Icon
        /// </summary>
        public Label HelpIconLabel
        {
            get { return lblHelpIcon; }
            // Each assignment adds another Click handler, so assigning the same label twice raises
            // the request twice.
            set { 
                lblHelpIcon = value;
                if (lblHelpIcon != null) {
                  lblHelpIcon.Click += new System.EventHandler(lblHelpIcon_Click);
                }
            }
        }
		public Image WhatsThisImage
		{
			get{ return whatsThisImage;}
			set{ whatsThisImage=value;}
		}
		#endregion //Accessors

		#region EventHandlers
        private void lblHelpIcon_Click(object sender, System.EventArgs e)
        {
            this.OnWhatsThisRequest();
        }
        
        private void OnWhatsThisRequest()
        {
            if (this.WhatsThisRequestOccurred != null)
            {
				WhatsThisActionOccurredEventArgs e = new WhatsThisActionOccurredEventArgs(this.WhatsThisTitle, this.WhatsThisText, this.WhatsThisImage , this);
                this.WhatsThisRequestOccurred(this, e);
            }//if
        }

	private void targetControl_Click(object sender, System.EventArgs e)
		{
			this.OnActionOccurred();
		}//targetControl_Click

		private void targetControl_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the option turning on raises the event, so a switch within a group reports
			// once.
			if (sender is RadioButton)
			{
				if (((RadioButton)sender).Checked)
				{
					this.OnActionOccurred();
				}//check radio button state
			}//if RadioButton 
			else
			{
				this.OnActionOccurred();
			}//else checkbox
		}//targetControl_CheckedChanged

		private void targetControl_SelectedValueChanged(object sender, System.EventArgs e)
		{
			this.OnActionOccurred();
		}//targetControl_SelectedValueChanged

		private void targetControl_TextChanged(object sender, System.EventArgs e)
		{
			this.OnActionOccurred();
		}//targetControl_TextChanged
		private void targetControl_ValueChanged(object sender, System.EventArgs e)
		{
			this.OnActionOccurred();
		}//targetControl_ValueChanged

		private void targetControl_MouseHover(object sender, System.EventArgs e)
		{
			this.OnHover();
		}//targetControl_MouseHover

		protected virtual void OnActionOccurred()
		{
			// Value events are muted while code writes values; hover events are not.
			if (!suspendValueChangeEvents)
			{
				if (this.ActionOccurred!=null)
				{
					ControlActionOccurredEventArgs e;
					e=new ControlActionOccurredEventArgs(this);
					this.ActionOccurred(this, e);
				}//if 
			}//if not suspended events
		}//OnActionOccurred

		protected virtual void OnHover()
		{
			if (this.HoverOccurred!=null)
			{
				ControlActionOccurredEventArgs e;
				e=new ControlActionOccurredEventArgs(this);
				this.HoverOccurred(this, e);
			}//if 
		}//OnHover
		#endregion //EventHandlers	

		#region Destructors
		~InterrogatorControl()
		{
			Dispose(false);
		}//destrucror

		public void Dispose()
		{
			Dispose(true);
		}
		
		/// <summary>
		/// Only the tooltip is released, and only from Dispose; the finalizer releases nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (targetToolTip!=null)
				{

					targetToolTip.RemoveAll();
					targetToolTip.Dispose();
					targetToolTip=null;
				}//if
			}//if disposing
		}//Dispose
		#endregion //Destructors
	}//class

}
