/*
 * Keeps a most-recent-first list of at most ten entered texts and stores it in key–value storage
 * under a key built from the control's Name. AddHistoryItem moves a case-insensitive match to the
 * top, trims the text, and caps the list. It then restores the visible text and selection in case
 * editing the item list changed them. Saving serializes the items as a string array, loading
 * replaces the whole list, and clearing empties both the list and the stored value. Because the
 * key depends on Name, Name must be set before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Ralvenor.VoyagerLibrary.Common.Helper;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using SybeNix.Main.UI.Helper.Base;

namespace SybeNix.Main.UI.Helper.ExtendedControl
{
    public partial class HistoryComboBox : MyComboBoxEdit, IGetSetValue
    {
        /// <summary>
        /// Once the list is full, adding an eleventh entry drops the oldest one from the end.
        /// </summary>
        private const int MaxHistoryItems = 10;

        public HistoryComboBox()
        {
            InitializeComponent();
        }

        private string HistoryKey
        {
            // Controls with the same Name read and write the same stored history.
            get { return @"ComboBoxHistory." + Name; }
        }

        #region IGetSetValue Member

        [Browsable(false)]
        public object ControlValue
        {
            get { return Text; }
            // Reads return Text, but writes go to EditValue and are ignored in design mode.
            set
            {
                if (!DesignMode)
                {
                    EditValue = value;
                }
            }
        }

        #endregion

        public void AddHistoryItem()
        {
            AddHistoryItem(Text);
        }
        
        public void AddHistoryItem(string text)
        {
            // Snapshots the text and selection, because changing Items can alter what the box
            // shows. A selection only exists in Standard (editable) style, so other styles use
            // zeros.
            string s = Text;

            int fromBefore;
            int selectionBefore;

            if (Properties.TextEditStyle == TextEditStyles.Standard)
            {
                fromBefore = SelectionStart;
                selectionBefore = SelectionLength;
            }
            else
            {
                fromBefore = 0;
                selectionBefore = 0;
            }

            // For example, with items ["Foo","Bar"], AddHistoryItem("bar") removes "Bar" and
            // inserts "bar" at index 0, giving ["bar","Foo"], so the newest casing wins.
            var h = Properties.Items.Cast<string>().FirstOrDefault(
                hi => String.Compare(hi, text, StringComparison.OrdinalIgnoreCase) == 0);

            if(h != null)
            {
                Properties.Items.Remove(h);
            }

            // Null or empty text is never inserted, but the cap below still applies.
            if (!String.IsNullOrEmpty(text))
            {
                text = text.Trim();

                Properties.Items.Insert(0, text);
            }

            while (Properties.Items.Count > MaxHistoryItems)
            {
                Properties.Items.RemoveAt(Properties.Items.Count-1);
            }
            
            // Writes the text back only if it changed, and restores the selection in Standard
            // style.
            if (Text != s)
            {
                Text = s;

                if (Properties.TextEditStyle == TextEditStyles.Standard)
                {
                    SelectionStart = fromBefore;
                    SelectionLength = selectionBefore;
                }
            }
        }

        public void ClearHistory()
        {
            ClearHistory(PersistanceHelper.Storage);
        }

        public void ClearHistory(IPersistentPairStorage storage)
        {
            Properties.Items.Clear();

            PersistanceHelper.SaveValue(storage, HistoryKey, string.Empty);
        }

        public virtual void SaveHistory()
        {
            SaveHistory(PersistanceHelper.Storage);
        }

        public virtual void SaveHistory(IPersistentPairStorage storage)
        {
            var list = Properties.Items.Cast<object>().Select(o => o.ToString()).ToList();

            // An empty list is stored as an empty string rather than as a serialized empty array.
            if (list.Count <= 0)
            {
                PersistanceHelper.SaveValue(storage, HistoryKey, string.Empty);
                return;
            }

            string[] histories = list.ToArray();

            PersistanceHelper.SaveValue(storage, HistoryKey, StringHelper.SerializeToString(histories));
        }

        public virtual void LoadHistory()
        {
            LoadHistory(PersistanceHelper.Storage);
        }

        public virtual void LoadHistory(IPersistentPairStorage storage)
        {
            string[] histories = StringHelper.DeserializeFromString(PersistanceHelper.RestoreValue(storage, HistoryKey) as string) as string[];

            // The list is cleared before the null check, so a stored value that does not come back
            // as a string array leaves the list empty.
            Properties.Items.Clear();

            if (histories != null)
            {
                foreach (string history in histories)
                {
                    Properties.Items.Add(history);
                }
            }
        }
    }
}
