using System;
using System.Collections;


namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// 
	/// Interrogator Control ...... A sophisticated Control that encompasses an actual ELNOREN Interrogator.
	/// 

	/// </summary>

	///<StartCode>
	
	public class ControlActionOccurredEventArgs
	{
		/// <summary>
		/// Holds only a reference; every other property reads through it live, so the values
		/// reflect the control at read time, not at event time.
		/// </summary>
		InterrogatorControl changedInterrogatorControl;
		
		/// <summary>
		/// ControlPressedEvnetArgs
		/// </summary>
		public ControlActionOccurredEventArgs(InterrogatorControl whichControl)
		{
			changedInterrogatorControl = whichControl;
		}

		/// <summary>
		/// ChangedInterrogatorControl
		/// </summary>
		public InterrogatorControl ChangedInterrogatorControl
		{
			get {return changedInterrogatorControl;}
		}

		/// <summary>
		/// ControlName - 
		/// </summary>
		public string ControlName
		{
			get {return changedInterrogatorControl.ControlName;}
		}

		/// <summary>
		/// NewValue - 
		/// </summary>
		public object NewValue
		{
			// Evaluated on each read, so a handler that reads this after further edits sees the
			// newer value.
			get {return changedInterrogatorControl.GetValueFromControl();}
		}

		/// <summary>
		/// NewKey
		/// </summary>
		public object NewKey
		{
			get {return changedInterrogatorControl.GetKeyFromControl();}
		}

		/// <summary>
		/// ControlType
		/// </summary>
		public controlType ControlType
		{
			get { return changedInterrogatorControl.TargetControlType;}
		}

		/// <summary>
		/// WhatsThisTitle
		/// </summary>
		public string WhatsThisTitle
		{
			get {return changedInterrogatorControl.WhatsThisTitle;}
		}

		/// <summary>
		/// WhatsThisTxt
		/// </summary>
		public string WhatsThisText
		{
			get {return changedInterrogatorControl.WhatsThisText;}
		}
	}
	///<End-Code/>

	///<StartCode>
	public class WhatsThisActionOccurredEventArgs
	{
		private readonly string whatsThisTitle;
		private readonly string whatsThisText;
		private readonly System.Drawing.Image whatsThisImage;
		/// <summary>
		/// All four values are captured once at construction and cannot change afterwards.
		/// </summary>
		private readonly InterrogatorControl targetControl;

		/// <summary>
		/// Construtor
		/// </summary>
		public WhatsThisActionOccurredEventArgs(string whatsThisTitle, string whatsThisText, System.Drawing.Image whatsThisImage, InterrogatorControl targetControl)
		{
			this.whatsThisTitle = whatsThisTitle;
			this.whatsThisText = whatsThisText;
			this.whatsThisImage = whatsThisImage;
			this.targetControl = targetControl;
		}

		/// <summary>
		/// WhatsThisTitle
		/// </summary>
		public string WhatsThisTitle
		{
			get {return whatsThisTitle;}
		}

		/// <summary>
		/// WhatsThisText
		/// </summary>
		public string WhatsThisText
		{
			get {return whatsThisText;}
		}

		/// <summary>
		/// WhatsThisImage
		/// </summary>
		public System.Drawing.Image WhatsThisImage
		{
			get {return whatsThisImage;}
		}

		/// <summary>
		/// TargetControl
		/// </summary>
		public InterrogatorControl TargetControl
		{
			get {return targetControl;}
		}
	}
	///<End-Code/>
	

	///<StartCode>
	public class InterrogatorControlCollection : IEnumerable
	{
		/// <summary>
		/// Insertion order is kept; the int indexer and enumeration follow the order controls were
		/// added.
		/// </summary>
		private ArrayList interrogatorControls;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public InterrogatorControlCollection()
		{
			interrogatorControls = new ArrayList();
		}

		/// <summary>
		/// AddInterrogatorControl
		/// </summary>
		public InterrogatorControl AddInterrogatorControl(InterrogatorControl interrogatorControl)
		{
			// Add this new control to the InterrogatorControlCollection.
			interrogatorControls.Add(interrogatorControl);
			// Returns the same instance passed in so callers can add and configure in one
			// expression. Duplicates and null are accepted.
			return interrogatorControl;
		}

		/// <summary>
		/// Index - 
		/// </summary>
		public InterrogatorControl this[int index]
		{
			get	{return (InterrogatorControl)interrogatorControls[index]; }
		}

		/// <summary>
		/// Return the control with ControlName == controlName.
		/// </summary>
		public InterrogatorControl this[string controlName]
		{
			get
			{
				// Linear scan returning the first match; with duplicate names later controls are
				// never found by name.
				foreach(InterrogatorControl interrogatorControl in interrogatorControls)
				{
					// Find the named control.
					if(interrogatorControl.ControlName == controlName)
						return interrogatorControl;
				}
				// Null, not an exception, when no control has the given name.
				return null;
			}
		}

		/// <summary>
		/// Count
		/// </summary>
		public int Count
		{
			get	{return interrogatorControls.Count; }
		}

		/// <summary>
		/// Remove
		/// </summary>
		public void Remove(string controlName)
		{
			// Index ends equal to Count when no name matches, so RemoveAt then throws
			// ArgumentOutOfRangeException. With duplicates only the first is removed.
			int index=0;
			
			// Loop through the InterrogatorControlCollection.
			foreach(InterrogatorControl interrogatorControl in interrogatorControls)
			{
				// If the control is found, break out of the loop.
				if(interrogatorControl.ControlName == controlName)
					break;

				// Otherwise increment the index counter.
				index++;
			}
			
			interrogatorControls.RemoveAt(index);
		}

		/// <summary>
		/// Clear all elements from the ArrayList.
		/// </summary>
		public void Clear()
		{
			interrogatorControls.Clear();
		}

		/// <summary>
		/// Implement IEnumerable for the InterrogatorControlCollection.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return interrogatorControls.GetEnumerator();
		}
	}
	///<End-Code/>

} // End MELTAZA.ELNOREN.Forms.Controls
