/*
 * Event data for a request to show a browser context menu, carrying its kind, screen position, a
 * COM object for status queries and the object under the cursor.
 */
using System;
using System.Drawing;
using stdole;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
	public class WantShowContextMenuEventArgs : EventArgs
	{
		public NativeMethods.ContextMenuKind ContextMenuKind { get; private set; }
		public Point Position { get; private set; }
		public IUnknown QueryForStatus { get; private set; }
		public IDispatch ObjectAtScreenCoordinates { get; private set; }
		public bool Processed { get; set; }

		public WantShowContextMenuEventArgs(NativeMethods.ContextMenuKind contextMenuKind, Point position, IUnknown queryForStatus, IDispatch objectAtScreenCoordinates)
		{
			ContextMenuKind = contextMenuKind;
			Position = position;
			QueryForStatus = queryForStatus;
			ObjectAtScreenCoordinates = objectAtScreenCoordinates;

			// Starts as true, so a handler that leaves it alone still reports the event as
			// processed.
			Processed = true;
		}
	}
}
