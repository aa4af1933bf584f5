using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// 
	/// <summary>
	/// Class containing information about the SubItemAdded event
	/// </summary>
	/// 
	public class ItemAddedEventArgs
	{
		#region Properties
		private OBRowSelectorItem addedItem;
		#endregion Properties

		#region Constructors
		public ItemAddedEventArgs( OBRowSelectorItem addedItem )
		{
			this.addedItem = addedItem;
		}
		#endregion Constructors

		#region Methods

		#region Properties
		public OBRowSelectorItem AddedItem
		{
			get
			{
				return addedItem;
			}
		}
		#endregion Properties

		#endregion Methods

	} // class ItemAddedEventArgs

	//
	// Used in the items collection to perform the sort
	//
	public class RowItemSortComparer : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			if( x != null && y != null && x is OBRowSelectorItem && y is OBRowSelectorItem )
			{
				// Orders by SortIndex ascending, e.g. 2 before 5. Equal indexes fall back to
				// DisplayName.
				int retVal = ( ( OBRowSelectorItem ) x ).SortIndex.CompareTo( ( ( OBRowSelectorItem ) y ).SortIndex );

				//
				// Account for case when sort indexes are equal
				//
				if( retVal == 0 )
				{
					if ( ( ( OBRowSelectorItem )x ).DisplayName != null && ( ( OBRowSelectorItem )y ).DisplayName != null )
					{
						retVal = ( ( OBRowSelectorItem ) x ).DisplayName.CompareTo( ( ( OBRowSelectorItem ) y ).DisplayName );
					}
					// A missing name sorts after a present one; two missing names compare equal.
					else
					{
						retVal = ( ( ( OBRowSelectorItem )x ).DisplayName == null ).CompareTo( ( ( OBRowSelectorItem )y ).DisplayName == null );
					}
				}

				return retVal;
			}
			else
			{
				// Null or non-item entries throw, so a list sorted with this comparer must hold
				// only OBRowSelectorItem instances.
				throw new ArgumentException( "Can only compare OBRowSelectorItem object types" );
			}
		}
	}
}
