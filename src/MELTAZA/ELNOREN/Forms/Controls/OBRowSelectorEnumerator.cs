using System;
using System.Collections;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// This class is used to allow RowSelectorItemGroups
	/// to be enumerated as an item that appears in a list,
	/// i.e., we enumerate the current subitem and not all
	/// of the subitems.
	/// </summary>
	public class OBRowSelectorEnumerator : IEnumerator
	{
		private ArrayList items;
		private int currentPos;
		private OBRowSelectorEnumerator subGroupEnumerator;

		//
		// We need to know about the parent group because if
		// an item has been updated as the current sub item
		// the main group reference is not updated
		//
		private OBRowSelectorItem currentSelection;
		private OBRowSelectorItemGroup group;


		public OBRowSelectorEnumerator(ArrayList items):this(items,null,null)
		{
		}

		public OBRowSelectorEnumerator(ArrayList items, OBRowSelectorItem currentSelection, OBRowSelectorItemGroup group)
		{
			this.items = items;
			this.currentPos = -1;
			this.currentSelection = currentSelection;
			this.group = group;
		}

		public void Reset()
		{
			currentPos = -1;
		}


		object System.Collections.IEnumerator.Current {
			get {
				return this.Current;
			}
		}

		public OBRowSelectorItem Current{
			get{
				if(items[currentPos] is OBRowSelectorItemGroup)
					return subGroupEnumerator.Current;
				else if( items[currentPos] == currentSelection )
					return group;
				else
					return (OBRowSelectorItem)items[currentPos];
			}
		}

		public bool MoveNext()
		{
			bool incrementCounter = true;

			if(subGroupEnumerator != null)
			{
				// Advance the nested group first; the outer position moves only once that group is
				// exhausted.
				if(subGroupEnumerator.MoveNext())
					incrementCounter = false;
				else
					incrementCounter = true;
			}

			if(incrementCounter)
			{
				subGroupEnumerator= null;
				currentPos++;

				if(currentPos<items.Count)
				{
					// If we are about to read a group we need to create an
					// enumerator for it and then move it to the first item.
					if(items[currentPos] is OBRowSelectorItemGroup)
					{
						// The cast holds because a group's GetEnumerator returns an
						// OBRowSelectorEnumerator.
						subGroupEnumerator = (OBRowSelectorEnumerator)((OBRowSelectorItemGroup)items[currentPos]).GetEnumerator();

						//Move into the first element of the Sub-Group
						if(!subGroupEnumerator.MoveNext())
						{
							subGroupEnumerator = null;
							return MoveNext();
						}
					}

					return true;
				}
				else
					return false;
			}
			else
				return true;
		}
	}
}
