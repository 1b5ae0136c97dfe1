/*
 * Shows a dialog where test units and cases are picked either in a tree control or in a list
 * chooser control, with optional variant values on a third tab. One of the two selection controls
 * is active at a time, decided by two check edits used as radio buttons. A selection change in
 * either control checks its own radio button. A radio change unchecks the other button and marks
 * the active tab with " (•)" and a bold caption. UpdateUI enables OK from the active control's
 * check count and the variant values. On load the form restores saved state and fills its
 * controls; on closing it saves state.
 */
namespace SybeNix.Main.TestUnitsAndCases.TestUnits
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using DevExpress.XtraEditors;

  using ExtendedControlsLibrary;
  using ExtendedControlsLibrary.Skinning;
  using ExtendedControlsLibrary.Skinning.CustomButton;
  using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
  using ExtendedControlsLibrary.Skinning.CustomForm;
  using ExtendedControlsLibrary.Skinning.CustomPanel;
  using ExtendedControlsLibrary.Skinning.CustomTabControl;

  using Ralvenor.VoyagerLibrary.Common.Collections;
  using Ralvenor.VoyagerLibrary.WinForms.Persistance;

  using SybeNix.Main.AppHost;
  using SybeNix.Main.Helper.Base;
  using SybeNix.Main.TestUnitsAndCases.TestCaseVariants;
  using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
  using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

  public partial class TestUnitSelectionForm : ExtendedFormBase
  {
    private Font _boldFont;
    /// <summary>
    /// Re-entry guard: setting the other button's Checked inside the handler raises its
    /// CheckedChanged, which calls handleSelectionTypeRadioButtonChanged again.
    /// </summary>
    private bool _insideCheckChangeHandling;
    /// <summary>
    /// Set while the form loads so that SelectionChanged events raised while filling the controls
    /// do not switch the active selection mode.
    /// </summary>
    private bool _isInsideLoad;
    private Font _regularFont;

    public TestUnitSelectionForm()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        DisplayTestCaseVariants = false;
        selectedTestUnitsAndCasesControl.NeedUpdateUI.Add(testSuitSelectControl1_NeedUpdateUI);
        selectedTestCasesListFilterControl.NeedUpdateUI.Add(selectedTestCasesListFilterControl_NeedUpdateUI);
      }
    }

    /// <summary>
    /// Returns the tree control when its radio button is checked, otherwise the list chooser,
    /// including when neither button is checked.
    /// </summary>
    private ITestSuitSelectControl selectControl
    {
      get { return useTreeSelectionRadioButton.Checked ? (ITestSuitSelectControl)selectedTestUnitsAndCasesControl : selectedTestCasesListFilterControl; }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ITree<TestUnitOrCaseOrVariantHolder> SelectedItems
    {
      // When the dialog was not closed with OK, callers get a new empty tree instead of the active
      // control's selection.
      get
      {
        if (DialogResult != DialogResult.OK)
          return NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();
        return selectControl.SelectedItems;
      }
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TestCaseVariantValueCollectionCollection SelectedVariantValues
    {
      get { return selectedVariantsControl.SelectedVariantValues; }
      set { selectedVariantsControl.SelectedVariantValues = value; }
    }

    [DefaultValue(true)]
    public bool DisplayTestCases
    {
      get { return selectedTestUnitsAndCasesControl.DisplayTestCases; }
      set { selectedTestUnitsAndCasesControl.DisplayTestCases = value; }
    }

    [DefaultValue(false)]
    public bool DisplayTestCaseVariants
    {
      get { return selectedTestUnitsAndCasesControl.DisplayTestCaseVariants; }
      set { selectedTestUnitsAndCasesControl.DisplayTestCaseVariants = value; }
    }

    [DefaultValue(false)]
    public bool MustHaveParentTestUnitForTestCase
    {
      // The getter reads only the active control; the setter writes both controls so switching
      // modes keeps the value.
      get { return selectControl.MustHaveParentTestSuitForTestCase; }
      set
      {
        selectedTestUnitsAndCasesControl.MustHaveParentTestSuitForTestCase = value;
        selectedTestCasesListFilterControl.MustHaveParentTestSuitForTestCase = value;
      }
    }

    [DefaultValue(true)]
    private bool ShowVariants
    {
      get { return tabControl.TabPages.Contains(variantsTabPage); }
      // Adds or removes the variants tab only when its presence differs from value, so the page is
      // never added twice.
      set
      {
        if (tabControl.TabPages.Contains(variantsTabPage) != value)
        {
          if (value)
          {
            tabControl.TabPages.Add(variantsTabPage);
          }
          else
          {
            tabControl.TabPages.Remove(variantsTabPage);
          }
        }
      }
    }

    public override void UpdateUI()
    {
      base.UpdateUI();
      // Example: CheckCount 3 with the variants tab shown and zero selected variant values
      // disables OK; null variant values or a hidden variants tab enables it.
      buttonOK.Enabled = selectControl.CheckCount > 0 && (!ShowVariants || null == selectedVariantsControl.SelectedVariantValues || selectedVariantsControl.SelectedVariantValues.Count > 0);
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      _regularFont = SkinHelper.StandardFont;
      _boldFont = SkinHelper.StandardFontBold;

      // The variants tab is removed for projects without test variants and is not added back
      // anywhere in this form.
      if (!MainHost.Current.CurrentProject.Settings.UseTestVariants)
      {
        ShowVariants = false;
      }
    }

    private void testSuitSelectionForm_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        _isInsideLoad = true;
        this.RestoreState();
        CenterToParent();
        // InitiallyFillLists sets the fonts that updateShownChecks uses, so it must run before the
        // tab markers are drawn.
        InitiallyFillLists();
        FillItemToControls();
        UpdateUI();
        updateShownChecks();
        _isInsideLoad = false;
      }
    }
    private void buttonOK_Click(object sender, EventArgs e)
    {
      FillControlsToItem();
    }
    private void testSuitSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.SaveState();
    }

    private void testSuitSelectControl1_NeedUpdateUI(object sender, EventArgs e)
    {
      UpdateUI();
    }
    private void selectedVariantsControl_CheckChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }

    private void useTreeSelectionRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      handleSelectionTypeRadioButtonChanged(useTreeSelectionRadioButton, useListSelectionRadioButton);
    }
    private void useListSelectionRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      handleSelectionTypeRadioButtonChanged(useListSelectionRadioButton, useTreeSelectionRadioButton);
    }
    /// <summary>
    /// Checking rb1 unchecks rb2, so the second test then fails; UpdateUI still runs on the nested
    /// call made while the guard is set.
    /// </summary>
    private void handleSelectionTypeRadioButtonChanged(MyCheckEdit rb1, MyCheckEdit rb2)
    {
      if (!_insideCheckChangeHandling)
      {
        _insideCheckChangeHandling = true;
        if (rb1.Checked)
          rb2.Checked = false;
        if (rb2.Checked)
          rb1.Checked = false;
        updateShownChecks();
        _insideCheckChangeHandling = false;
      }
      this.UpdateUI();
    }
    private void updateShownChecks()
    {
      showCheck(testUnitsAndCasesTabPage, useTreeSelectionRadioButton);
      showCheck(testCasesListTabPage, useListSelectionRadioButton);
    }
    private void showCheck(Control tabPage, MyCheckEdit radioButton)
    {
      // Strips any earlier " (•)" marker before re-adding it. Example: "Tree (•)" becomes "Tree".
      // This also strips those characters from the ends of the caption itself.
      tabPage.Text = tabPage.Text.Trim(' ', '*', '(', ')', '•');
      if (radioButton.Checked)
      {
        tabPage.Text = tabPage.Text + " (•)";
        radioButton.Font = _boldFont;
      }
      else
      {
        radioButton.Font = _regularFont;
      }
    }

    private void selectedTestCasesListFilterControl_NeedUpdateUI(object sender, EventArgs e)
    {
      UpdateUI();
    }
    private void selectedTestUnitsAndCasesControl_SelectionChanged(object sender, EventArgs e)
    {
      // Any selection made in the tree control outside of loading makes the tree the active
      // selection mode.
      if (!_isInsideLoad)
      {
        useTreeSelectionRadioButton.Checked = true;
        UpdateUI();
      }
    }
    private void selectedTestCasesListFilterControl_SelectionChanged(object sender, EventArgs e)
    {
      if (!_isInsideLoad)
      {
        useListSelectionRadioButton.Checked = true;
        UpdateUI();
      }
    }
  }
}
