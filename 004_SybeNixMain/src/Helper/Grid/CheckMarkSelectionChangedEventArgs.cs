/*
 * Reports one change of a check-mark selection as a list of added rows and a list of removed rows,
 * both stored as the caller passed them.
 */
using System;
using System.Collections.Generic;

namespace SybeNix.Main.Helper.Grid
{
    public class CheckMarkSelectionChangedEventArgs : EventArgs
    {
        public CheckMarkSelectionChangedEventArgs(IList<object> addedRows, IList<object> removedRows)
        {
            AddedRows = addedRows;
            RemovedRows = removedRows;
        }

        public IList<object> AddedRows { get; }

        public IList<object> RemovedRows { get; }
    }
}
