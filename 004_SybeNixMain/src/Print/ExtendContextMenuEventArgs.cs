/*
 * Carries a context menu strip to event handlers so they can extend it. The strip is fixed when
 * the object is built and exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace SybeNix.Main.Print
    {
    public class ExtendContextMenuEventArgs : EventArgs
        {
        private readonly ContextMenuStrip _contextMenuStrip;

        public ExtendContextMenuEventArgs(ContextMenuStrip contextMenuStrip)
            {
            _contextMenuStrip = contextMenuStrip;
            }

        public ContextMenuStrip ContextMenuStrip { get { return _contextMenuStrip; } }
        }
    }
