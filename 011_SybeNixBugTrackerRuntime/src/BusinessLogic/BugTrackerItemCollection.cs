/*
 * A collection of BugTrackerItem objects; when built from a sequence it is sorted by ascending ID,
 * so GetFirstOrDefault then yields the lowest ID.
 */
using System;
using System.Collections.Generic;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.BugTrackerRuntime.BusinessLogic
{
	public class BugTrackerItemCollection : DBObjectCollectionBase<BugTrackerItem>
	{
		public BugTrackerItemCollection()
		{
		}

		public BugTrackerItemCollection(IEnumerable<BugTrackerItem> collection)
			: base(collection)
		{
			Sort((a, b) => a.ID.CompareTo(b.ID));
		}

		public BugTrackerItem GetFirstOrDefault()
		{
			if (Count <= 0)
			{
				// An empty collection yields a newly constructed item, never null.
				return new BugTrackerItem();
			}

			return this[0];
		}
	}
}
