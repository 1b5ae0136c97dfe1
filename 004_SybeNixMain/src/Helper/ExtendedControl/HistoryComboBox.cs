/*
 * Turns a combo box into a newest-first list of earlier entered texts, capped at ten when entries
 * are added one at a time. The list is saved to and restored from key/value storage under a key
 * built from the control's Name. Callers add the current text with AddHistoryItem, save with
 * SaveHistory and refill with LoadHistory. After each of these changes the items, the code
 * rechecks whether the drop-down button should be visible. ControlValue lets generic form code
 * read the typed text and write the edit value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ExtendedControlsLibrary;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.Helper.ExtendedControl
{
    public class HistoryComboBox : MyComboBoxEdit, IGetSetValue
    {
        /// <summary>
        /// The cap is applied only inside AddHistoryItem, which drops the oldest entries beyond it.
        /// </summary>
        private const int MaxHistoryItems = 10;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HistoryComboBox()
        {
            InitializeComponent();
            checkShowHideDropDownButton();
        }

        private void checkShowHideDropDownButton()
        {
            // Outside design mode, the first DropDown-kind button is shown only when at least one
            // item exists, so an empty history shows no arrow; other buttons are left unchanged.
            if (!DesignModeHelper.IsDesignMode)
            if (Properties.Buttons.Count > 0)
            {
                foreach (EditorButton b in Properties.Buttons)
                {
                    if (b.Kind == ButtonPredefines.DropDown)
                    {
                        b.Visible = Properties.Items.Count > 0;
                        break;
                    }
                }

            }
        }

        private string HistoryKey
        {
            get
            {
                // Controls that share the same Name also share one stored history.
                return "ComboBoxHistory." + Name;
            }
        }

        [Browsable(false)]
        public object ControlValue
        {
            get
            {
                return Text;
            }
            set
            {
                if (!DesignMode)
                {
                    EditValue = value;
                    checkShowHideDropDownButton();
                }
            }
        }

        public void AddHistoryItem()
        {
            AddHistoryItem(Text);
            checkShowHideDropDownButton();
        }

        private void AddHistoryItem(string text)
        {
            // Text and selection are saved first so they can be put back if changing the item list
            // below alters the editor's text.
            string oldText = Text;
            int selectionStart, selectionLength = 0;
            if (Properties.TextEditStyle == TextEditStyles.Standard)
            {
                selectionStart = this.SelectionStart;
                selectionLength = this.SelectionLength;
            }
            else
            {
                selectionStart = 0;
                selectionLength = 0;
            }
            // A match found without regard to case is removed so the entry moves to the top; for
            // example, items [b, a, c] plus "A" become [A, b, c].
            var found = Properties.Items.Cast<string>().FirstOrDefault(hi => string.Compare(hi, text, StringComparison.OrdinalIgnoreCase) == 0);
            if (found != null)
            {
                Properties.Items.Remove(found);
            }

            // Null or empty text only removes a match and adds nothing.
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Trim(); //#14942: Trim ComboBox-Entries for List-Building
                Properties.Items.Insert(0, text);
            }

            // The oldest entries sit at the end, so adding an eleventh item drops the last one.
            while (Properties.Items.Count > MaxHistoryItems)
            {
                Properties.Items.RemoveAt(Properties.Items.Count - 1);
            }

            if (Text != oldText)
            {
                Text = oldText;
                // Selection is restored only in Standard style, where the text can be edited.
                if (Properties.TextEditStyle == TextEditStyles.Standard)
                {
                    SelectionStart = selectionStart;
                    SelectionLength = selectionLength;
                }
            }

            checkShowHideDropDownButton();
        }

        public virtual void SaveHistory()
        {
            SaveHistory(PersistanceHelper.Storage);
        }

        public virtual void SaveHistory(IPersistentPairStorage storage)
        {
            // Each item is stored through ToString in list order, so the newest entry is still
            // first after a reload.
            List<string> history = Properties.Items.Cast<object>().Select(o => o.ToString()).ToList();
            if (history.Count <= 0)
            {
                // An empty list is saved as an empty string, which overwrites any earlier history
                // stored under the same key.
                PersistanceHelper.SaveValue(storage, HistoryKey, string.Empty);
                return;
            }

            var clone = history.ToArray();
            PersistanceHelper.SaveValue(storage, HistoryKey, StringHelper.SerializeToString(clone));
        }

        public virtual void LoadHistory()
        {
            LoadHistory(PersistanceHelper.Storage);
        }

        public virtual void LoadHistory(IPersistentPairStorage storage)
        {
            // Only a result that deserializes to a string array refills the list.
            var history = StringHelper.DeserializeFromString(PersistanceHelper.RestoreValue(storage, HistoryKey, null) as string, true) as string[];
            // The list is cleared before the null check, so a stored value that does not give a
            // string array leaves the list empty instead of keeping the current items.
            Properties.Items.Clear();
            if (history != null)
            {
                foreach (var s in history)
                {
                    Properties.Items.Add(s);
                }
            }
            checkShowHideDropDownButton();
        }

        /// <summary>
        /// Appends without the duplicate check or the MaxHistoryItems cap. A null or empty list is
        /// ignored.
        /// </summary>
        public void AddRange(IEnumerable<string> collection)
        {
            var items = collection?.Cast<object>().ToArray();
            if (items != null && items.Length > 0)
            {
                Properties.Items.AddRange(items);
                checkShowHideDropDownButton();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
