/*
 * Dialog that edits one TestResult: its name, short name, order position, mode, end-user
 * selectability, preview image, and its text and chart colors. Initialize must hand over the item
 * before the form loads, because Load reads it. Load then fills the mode list, copies the item
 * into the controls and starts a timer that keeps the UI refreshed. Colors are written to the item
 * as soon as they are picked. All other values go back only through FillControlsToItem when OK is
 * clicked. Image and color menus build their dynamic entries lazily, when first opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Modules;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.Helper;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.PlugInConnector.Specific.Tfs;
using ZetaColorEditor.Runtime;

namespace SybeNix.Main.Project.TestResults
{
    public partial class TestResultEditForm : ExtendedFormBase
    {
        #region Fields

        /// <summary>
        /// Set once the predefined-image submenu has been built, so later opens reuse the existing
        /// entries.
        /// </summary>
        private bool _imagesFilled;
        /// <summary>
        /// The item being edited, set by Initialize; nearly every method here dereferences it.
        /// </summary>
        private TestResult _testResult;

        #endregion

        #region Constructors

        public TestResultEditForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Public

        /// <summary>
        /// Must be called before the form is shown, since Load, the fill methods and the color
        /// handlers all use the stored item.
        /// </summary>
        public void Initialize(TestResult testResult)
        {
            _testResult = testResult;
        }

        #endregion

        #region Protected

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Builds the mode combo: only image keys that appear both in the main state image list
            // and in the browsable mode keys become entries. Each entry carries its TestResultMode
            // as value and its position in the image collection as image index.
            treeImageKeyComboBoxEdit.Properties.Items.Clear();
            DevExpress.Utils.ImageCollection treeImages = TreeImageResourceHelper.GetMainStateImageList();
            List<string> allKeys = TestResultController.GetBrowsableTestResultModeImageKeys();
            treeImageKeyComboBoxEdit.Properties.SmallImages = treeImages;

            // Enabled only when a bug tracker module exists, is enabled and reports this test
            // result as configurable; otherwise the button stays disabled.
            buttonConfigureBugTracker.Enabled = MainHost.Current.BugTrackerModule != null && MainHost.Current.BugTrackerModule.IsEnabled &&
                                            ((BugTrackerModule)MainHost.Current.BugTrackerModule).IsConfigurable(_testResult);

            // With the legacy TFS setting off, the button is hidden rather than disabled.
            if (LegacyTfsSettingsHelper.IsEnabled)
            {
                ITfsConnect tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
                buttonConfigureTeamFoundationServer.Enabled = tfsConnect != null && tfsConnect.IsEnabled && tfsConnect.IsConfigurable(_testResult);
            }
            else
                buttonConfigureTeamFoundationServer.Visible = false;

            foreach (string name in treeImages.Images.Keys)
            {
                if (allKeys.Contains(name))
                {
                    TestResultMode testStateMode = TestResultController.GetTestResultModeByImageKey(name);
                    // The caption comes from the enum description of the mode, and the stored
                    // value is the mode itself, which FillItemToControls and FillControlsToItem
                    // match and cast back.
                    ImageComboBoxItem item = new ImageComboBoxItem(StringHelper.GetEnumDescription(testStateMode, true), testStateMode, treeImages.Images.Keys.IndexOf(name));
                    treeImageKeyComboBoxEdit.Properties.Items.Add(item);
                }
            }

            CheckHideBugTrackerTabPage(xtraTabPage4);

            // The property grid is bound only when this check returns true.
            if (CheckHideInformationTabPage(informationTabPage))
            {
                BindInformationsToPropertyGrid(_testResult, propertyGrid);
            }
        }

        /// <summary>
        /// Runs on every text, combo and color change and on each timer tick, so it must stay cheap
        /// and free of side effects on the item.
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            updateColorTextBox(_testResult.TextColorInfo, textBoxTextColor);
            updateColorTextBox(_testResult.ChartColorInfo, textBoxChartColor);
            
            // OK requires a non-blank name and a selected mode; FillControlsToItem relies on the
            // selection not being null when it casts it.
            buttonOK.Enabled = textBoxName.Text.Trim().Length > 0 && treeImageKeyComboBoxEdit.SelectedItem != null;
        }

        /// <summary>
        /// Shows a color as text in a read-only box: Empty shows the "none" text and Transparent
        /// its own text, both disabled and greyed. Any other color shows its hex code on a
        /// background of that color.
        /// </summary>
        private static void updateColorTextBox(TestResultColorInfo colorInfo, MyTextEdit textBox)
        {
            if (colorInfo.Color == Color.Empty)
            {
                textBox.Text = Resources.SR_TestResultEditForm_UpdateUI_None;
                textBox.Enabled = false;
                textBox.ForeColor = SystemColors.GrayText;
                textBox.BackColor = SystemColors.Control;
            }
            else if (colorInfo.Color == Color.Transparent)
            {
                textBox.Text = Resources.SR_TestResultEditForm_UpdateUI_Transparent;
                textBox.Enabled = false;
                textBox.ForeColor = SystemColors.GrayText;
                textBox.BackColor = SystemColors.Control;
            }
            else
            {
                textBox.Text = GetColorText(colorInfo.Color);

                Color grayScale = makeGrayScale(colorInfo.Color);
                // Picks black or white text for contrast: a color of (200, 100, 50) gives 60 + 59
                // + 5.5 = 124.5, truncated to 124, which is below 128, so the text is white.
                var textColor = grayScale.R >= 128 ? Color.Black : Color.White;

                textBox.Enabled = true;
                textBox.ForeColor = textColor;
                textBox.BackColor = colorInfo.Color;                
            }
        }

        /// <summary>
        /// Weighted luminance with weights 0.3, 0.59 and 0.11; the cast truncates, and the result
        /// stays within 0 to 255 because the weights sum to 1.
        /// </summary>
        private static Color makeGrayScale(Color color)
        {
            int grayScale = (int) ((color.R*0.3) + (color.G*0.59) + (color.B*0.11));

            return Color.FromArgb(grayScale, grayScale, grayScale);
        }

        /// <summary>
        /// Alpha is dropped: R=255, G=0, B=10 gives "#FF000A".
        /// </summary>
        private static string GetColorText(Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            textBoxName.Text = _testResult.Name;
            shortNameTextBox.Text = _testResult.ShortName;
            imageControl.Image = _testResult.Image;
            textBoxOrderPosition.Value = _testResult.OrderPosition;
            // Works only because InitiallyFillLists has already added the mode entries; if the
            // item's mode has no entry, the selection is left without a match and OK stays
            // disabled.
            treeImageKeyComboBoxEdit.SelectedItem = treeImageKeyComboBoxEdit.Properties.Items.GetItem(_testResult.Mode);
            checkEditIsSelectable.Checked = _testResult.IsSelectableByEndUser;

            // For a new, empty item without a position, the current number of test results is
            // suggested as the order position.
            if (_testResult.IsEmpty && _testResult.OrderPosition <= 0)
            {
                textBoxOrderPosition.Value = _testResult.Project.TestRunManager.GetAllTestResults().Count;
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _testResult.Name = textBoxName.Text.Trim();
            _testResult.ShortName = shortNameTextBox.Text.Trim();
            _testResult.Image = imageControl.Image;
            _testResult.OrderPosition = (int)textBoxOrderPosition.Value;
            // Stores the first browsable image key whose mode equals the selected mode; List.Find
            // yields null if none matches.
            _testResult.ImageKey = TestResultController.GetBrowsableTestResultModeImageKeys().Find(k => TestResultController.GetTestResultModeByImageKey(k) == (TestResultMode)((ImageComboBoxItem)treeImageKeyComboBoxEdit.SelectedItem).Value);
            _testResult.IsSelectableByEndUser = checkEditIsSelectable.Checked;
            _testResult.Mode = (TestResultMode)((ImageComboBoxItem)treeImageKeyComboBoxEdit.SelectedItem).Value;
        }

        #endregion

        #region Private

        private void TestResultEditForm_Load(object sender, EventArgs e)
        {
            // The order matters: the mode list must be filled before FillItemToControls selects an
            // entry, and the controls must hold values before UpdateUI evaluates the OK button.
            WinFormsPersistanceHelper.RestoreState(this);

            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();
            updateUITimer.Start();
            UpdateUI();
        }

        private void TestResultEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WinFormsPersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// The button already carries DialogResult.OK, so the values are copied back before the
        /// dialog closes; Cancel leaves the fields untouched, but not colors picked earlier.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// Remembers the last folder per flag under a key ending in "True" or "False". It falls
        /// back to My Pictures when nothing is stored or the stored folder no longer exists.
        /// Returns null when the dialog is cancelled.
        /// </summary>
        private FileInfo browseForImageFile(bool small)
        {
            string pathMyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            string currentDir = (string)PersistanceHelper.RestoreValue("TestResultEditForm.InitialDirectory." + small.ToString(), pathMyPictures);
            if (string.IsNullOrEmpty(currentDir) || !Directory.Exists(currentDir))
            {
                currentDir = pathMyPictures;
            }

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.SR_TestResultEditForm_BrowseForImageFile_ImageFiles + "|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
                dialog.FilterIndex = 0;
                dialog.InitialDirectory = currentDir;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Saved only after a successful pick, so a cancelled dialog keeps the previous
                    // folder.
                    PersistanceHelper.SaveValue("TestResultEditForm.InitialDirectory." + small.ToString(), Path.GetDirectoryName(dialog.FileName));
                    return new FileInfo(dialog.FileName);
                }
            }
            return null;
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void comboBoxTreeImageKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void textBoxColor_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Polls at the designer's 300 ms interval, so state changes not raised as events still
        /// reach the OK button and the color boxes.
        /// </summary>
        private void updateUITimer_Tick(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void buttonConfigureBugTracker_Click(object sender, EventArgs e)
        {
            ((BugTrackerModule)MainHost.Current.BugTrackerModule).Configure(this, _testResult);
        }

        private void TestResultEditForm_Shown(object sender, EventArgs e)
        {
            shortNameTextBox.Focus();
        }

        private void buttonConfigureTeamFoundationServer_Click(object sender, EventArgs e)
        {
            // Configures against the current project rather than this test result, and does
            // nothing when no TFS connector is available.
            ITfsConnect tfsConnect = MainHost.Current.PlugInManager.GetTfsConnect();
            if (tfsConnect != null)
                tfsConnect.Configure(this, MainHost.Current.CurrentProject);
        }

        /// <summary>
        /// Opens the color editor on the current text color and writes the choice into the item at
        /// once, only on OK.
        /// </summary>
        private void buttonColorSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ColorEditorForm form = new ColorEditorForm())
            {
                ColorSelectionFormExtender formExtender = new ColorSelectionFormExtender();
                form.ExternalColorEditorInformationProvider = formExtender;
                form.SelectedColor = _testResult.TextColorInfo.Color;

                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    _testResult.TextColorInfo.Color = form.SelectedColor;
                    UpdateUI();
                }
            }
        }

        private void buttonColorRed_ItemClick(object sender, ItemClickEventArgs e)
        {
            setColor(buttonColorRed.Tag);
        }

        private void buttonColorYellow_ItemClick(object sender, ItemClickEventArgs e)
        {
            setColor(buttonColorYellow.Tag);
        }

        private void buttonColorGreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            setColor(buttonColorGreen.Tag);
        }

        /// <summary>
        /// The tag must be a string; any leading '#' is trimmed and one is added, so tags with or
        /// without it both parse as HTML colors.
        /// </summary>
        private void setColor(object htmlColor)
        {
            _testResult.TextColorInfo.Color = ColorTranslator.FromHtml("#" + ((string)htmlColor).TrimStart('#'));
            UpdateUI();
        }

        private void buttonChartTextColorSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ColorEditorForm form = new ColorEditorForm())
            {
                ColorSelectionFormExtender formExtender = new ColorSelectionFormExtender();
                form.ExternalColorEditorInformationProvider = formExtender;
                form.SelectedColor = _testResult.ChartColorInfo.Color;

                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    _testResult.ChartColorInfo.Color = form.SelectedColor;
                    UpdateUI();
                }
            }
        }

        private void buttonChartColorRed_ItemClick(object sender, ItemClickEventArgs e)
        {
            setChartColor(buttonChartColorRed.Tag);
        }

        private void buttonChartColorYellow_ItemClick(object sender, ItemClickEventArgs e)
        {
            setChartColor(buttonChartColorYellow.Tag);
        }

        private void buttonChartColorGreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            setChartColor(buttonChartColorGreen.Tag);
        }

        /// <summary>
        /// Same as setColor, but targets the chart color.
        /// </summary>
        private void setChartColor(object htmlColor)
        {
            _testResult.ChartColorInfo.Color = ColorTranslator.FromHtml("#" + ((string)htmlColor).TrimStart('#'));
            UpdateUI();
        }

        /// <summary>
        /// Color swatch glyphs are created the first time the menu opens and kept afterwards,
        /// because of the null checks.
        /// </summary>
        private void textColorOptionsPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            if (buttonColorRed.Glyph == null)
                buttonColorRed.Glyph = MenuImageCreator.MakeColor(buttonColorRed.Tag);

            if (buttonColorYellow.Glyph == null)
                buttonColorYellow.Glyph = MenuImageCreator.MakeColor(buttonColorYellow.Tag);

            if (buttonColorGreen.Glyph == null)
                buttonColorGreen.Glyph = MenuImageCreator.MakeColor(buttonColorGreen.Tag);
        }

        private void chartColorOptionsPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            if (buttonChartColorRed.Glyph == null)
                buttonChartColorRed.Glyph = MenuImageCreator.MakeColor(buttonChartColorRed.Tag);

            if (buttonChartColorYellow.Glyph == null)
                buttonChartColorYellow.Glyph = MenuImageCreator.MakeColor(buttonChartColorYellow.Tag);

            if (buttonChartColorGreen.Glyph == null)
                buttonChartColorGreen.Glyph = MenuImageCreator.MakeColor(buttonChartColorGreen.Tag);
        }

        /// <summary>
        /// Opens a web page for the current text color, passing its HTML code without the '#'.
        /// </summary>
        private void buttonTextColorOnlineTool_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process.Start("http://0to255.com/" + _testResult.TextColorInfo.ColorHtml.Trim('#'));
        }

        private void buttonChartColorOnlineTool_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process.Start("http://0to255.com/" + _testResult.ChartColorInfo.ColorHtml.Trim('#'));
        }

        /// <summary>
        /// The file is checked for existence again before being shown, so a path that vanished
        /// after the dialog closed is ignored.
        /// </summary>
        private void buttonSelectImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileInfo file = browseForImageFile(true);
            if (file != null)
            {
                if (ZlpSafeFileOperations.SafeFileExists(file.FullName))
                {
                    this.imageControl.DisplayFile(file);
                }
            }
        }

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.imageControl.Image = null;
        }

        /// <summary>
        /// Runs each time the submenu asks for its items, but builds them only once, replacing the
        /// designer placeholder entry.
        /// </summary>
        private void buttonPredefinedImage_GetItemData(object sender, EventArgs e)
        {
            if (!this._imagesFilled)
            {
                this._imagesFilled = true;
                this.buttonPredefinedImage.ItemLinks.Clear();
                DevExpress.Utils.Images testcaseImages = TestResultImageHelper.GetTestResultImageList().Images;
                BarItemLink link = null;
                int imageNumber = 1;
                bool beginGroup = false;
                foreach (string key in testcaseImages.Keys)
                {
                    // "-" keys produce no entry; they mark that the next real image starts a new
                    // group. With keys a, -, b the menu gets two images, 1 and 2, and the second
                    // starts a group.
                    if (key == "-")
                    {
                        beginGroup = true;
                        continue;
                    }

                    BarButtonItem item = new BarButtonItem();
                    // The number counts only real images, so separators leave no gaps.
                    item.Caption = string.Format(Resources.TestCaseImage, imageNumber);
                    item.Glyph = testcaseImages[key];
                    item.ItemClick += (sender2, e2) =>
                    {
                        this.imageControl.Image = testcaseImages[key];
                    };
                    link = this.buttonPredefinedImage.ItemLinks.Add((BarItem)item);
                    if (beginGroup)
                    {
                        beginGroup = false;
                        link.BeginGroup = true;
                    }
                    imageNumber++;
                }
            }
        }
        #endregion

    }
}
