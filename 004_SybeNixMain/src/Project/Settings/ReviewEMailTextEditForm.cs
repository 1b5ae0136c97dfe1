using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.Main.Project.Settings
{
    /// <summary>
    /// Edits one review trigger e-mail: the move between review states it is sent for, its
    /// subject and its text; OK writes them into the e-mail given to Initialize.
    /// </summary>
    public class ReviewEMailTextEditForm : ExtendedFormBase
    {
        private readonly MyTextEdit _subjectTextEdit = new MyTextEdit { Dock = DockStyle.Fill };
        private readonly ImageComboBoxEdit _fromStateComboBox = stateComboBox();
        private readonly ImageComboBoxEdit _toStateComboBox = stateComboBox();
        private readonly MyMemoEdit _bodyMemoEdit = new MyMemoEdit { Dock = DockStyle.Fill };
        private ReviewTriggerEMailInfo _info;

        public ReviewEMailTextEditForm()
        {
            Text = text("Text");
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 400);

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var row in new[] { Tuple.Create("FromState", (Control)_fromStateComboBox), Tuple.Create("ToState", (Control)_toStateComboBox),
                         Tuple.Create("Subject", (Control)_subjectTextEdit), Tuple.Create("Body", (Control)_bodyMemoEdit) })
            {
                table.RowStyles.Add(row.Item2 == _bodyMemoEdit ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
                table.Controls.Add(new MyLabelControl { Text = text(row.Item1), AutoSize = true });
                table.Controls.Add(row.Item2);
            }

            var buttonOK = new MySimpleButton { Text = Resources.SR_OK, DialogResult = DialogResult.OK };
            var buttonCancel = new MySimpleButton { Text = Resources.SR_Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOK });
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            buttonOK.Click += (sender, e) => FillControlsToItem();
            Load += (sender, e) => FillItemToControls();
        }

        public void Initialize(ReviewTriggerEMailInfo info)
        {
            _info = info;
        }

        private static string text(string name) => Resources.ResourceManager.GetString("ReviewEMailTextEditForm_" + name);

        private static ImageComboBoxEdit stateComboBox()
        {
            var comboBox = new ImageComboBoxEdit { Dock = DockStyle.Fill };
            comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBox.Properties.Items.AddRange(Enum.GetValues(typeof(ReviewItemState)).Cast<ReviewItemState>().Distinct()
                .Select(state => new ImageComboBoxItem(state.GetEnumDescription(), state)).ToArray());
            return comboBox;
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();
            _fromStateComboBox.EditValue = _info.FromState;
            _toStateComboBox.EditValue = _info.ToState;
            _subjectTextEdit.Text = _info.Subject;
            _bodyMemoEdit.Text = _info.Body;
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();
            _info.FromState = (ReviewItemState)_fromStateComboBox.EditValue;
            _info.ToState = (ReviewItemState)_toStateComboBox.EditValue;
            _info.Subject = _subjectTextEdit.Text.Trim();
            _info.Body = _bodyMemoEdit.Text;
        }
    }
}
