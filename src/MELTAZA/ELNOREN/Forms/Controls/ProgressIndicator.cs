namespace MELTAZA.ELNOREN.Forms.Controls {
	/// <summary>
	/// Carries the tab being left and the tab being entered, and a null tab reads as an empty key.
	/// </summary>
	public class TabChangedEventArgs {
		private OBProgressIndicatorButton currentTab;
		private OBProgressIndicatorButton newTab;

		public TabChangedEventArgs(OBProgressIndicatorButton currentTab, OBProgressIndicatorButton newTab) {
			this.currentTab = currentTab;
			this.newTab = newTab;
		}	// End constructor

		public string CurrentTabKey {
			get {
				if ( currentTab != null )
					return currentTab.Key;
				else
					return "";
			}	// End get
		}	// End CurrentTabKey property

		public string NewTabKey {
			get {
				if ( newTab != null )
					return newTab.Key;
				else
					return "";
			}	// End get
		}	// End NewTabKey property
	}	// End TabChangedEventArgs class

	/// <summary>
	/// The same data, before the move. A handler sets Cancel to true to ask that the move not
	/// happen, and it starts false.
	/// </summary>
	public class TabChangingEventArgs : TabChangedEventArgs {
		private bool cancel;
		public TabChangingEventArgs(OBProgressIndicatorButton currentTab, OBProgressIndicatorButton newTab)
					: base(currentTab, newTab) {
			cancel = false;
		}	// End constructor

		public bool Cancel {
			get {return cancel;}
			set {cancel = value;}
		}	// End Cancel property

	}	// End TabChangingEventArgs class
}	// End namespace
