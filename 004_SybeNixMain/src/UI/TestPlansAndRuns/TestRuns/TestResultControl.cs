/*
 * Wraps an image combo box that lists the current project's test results and exposes the chosen
 * one as a TestResult. The list is built once, on Load or on the first use of Value, from the
 * project's test run manager. Value then reads the selected item's Tag, or selects an item by
 * matching result IDs. Selection changes in the inner combo box are re-raised as this control's
 * own SelectedIndexChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SybeNix.LegacyUi;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard
{
  /// <summary>
  /// The test result control.
  /// </summary>
  public partial class TestResultControl : ExtendedUserControlBase
  {
    #region Fields

    /// <summary>
    /// Flag whether the items have already been filled.
    /// </summary>
    private bool _filled;

    #endregion

    /// <summary>
    /// Occurs when the selected index has been changed.
    /// </summary>
    public event EventHandler SelectedIndexChanged;

    /// <summary>
    /// Initializes a new instance of the <see cref="TestResultControl"/> class.
    /// </summary>
    public TestResultControl()
    {
      // Set before any fill, because the fill reads this flag only once to decide whether a blank
      // first item is added.
      AllowEmptySelectable = true;
      InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the test result.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public TestResult Value
    {
      get
      {
        if (DesignMode)
        {
          // In design mode no project is queried, so the designer gets null.
          return null;
        }
        ensureFilled();
        var item = testResultComboBox.SelectedItem;
        if (item == null)
        {
          return null;
        }
        // The blank item has no Tag, so choosing it also yields null.
        return (TestResult)item.Tag;
      }
      set
      {
        if (DesignMode)
        {
          return;
        }

        ensureFilled();

        // Resetting first means a null value or an unmatched ID leaves the blank item (index 0) or
        // no selection, not the previous result.
        if (AllowEmptySelectable)
        {
          testResultComboBox.SelectedIndex = 0;
        }
        else
        {
          testResultComboBox.SelectedIndex = -1;
        }
        if (value != null)
        {
          foreach (ImageComboBoxItem itemItem in testResultComboBox.Items)
          {
            var within = itemItem.Tag as TestResult;
            if (within != null)
            {
              // Matching by ID lets a separately loaded instance of the same result still select
              // its item.
              if (within.ID == value.ID)
              {
                testResultComboBox.SelectedItem = itemItem;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [allow empty selectable].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [allow empty selectable]; otherwise, <c>false</c>.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool AllowEmptySelectable { get; set; }

    /// <summary>
    /// Ensures to fill.
    /// </summary>
    private void ensureFilled()
    {
      if (!_filled)
      {
        // The flag is set before fetching, so if GetAllTestResults throws, later calls do not
        // retry the fill.
        _filled = true;
        testResultComboBox.Items.Clear();
        if (AllowEmptySelectable)
        {
          var item = new ImageComboBoxItem { Text = string.Empty };
          testResultComboBox.Items.Add(item);
        }
        var testResults = Host.Current.CurrentProject.TestRunManager.GetAllTestResults();
        foreach (var result in testResults)
        {
          var item = new ImageComboBoxItem { Tag = result, Text = result.Title };
          if (result.TextColorInfo.Color != Color.Empty)
          {
            item.ForeColor = result.TextColorInfo.Color;
          }
          var icon = result.Image;
          if (icon != null)
          {
            resultImageList.Images.Add(result.Image);
            // The image just added is the last one, so if the list now holds 3 images the item
            // gets index 2.
            item.ImageIndex = resultImageList.Images.Count - 1;
          }
          else
          {
            // Results without their own image fall back to the designer-loaded image keyed
            // "empty".
            item.ImageKey = "empty";
          }
          testResultComboBox.Items.Add(item);
        }
      }
    }

    private void testResultControl_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        ensureFilled();
      }
    }

    private void testResultComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no subscribers the event is null and nothing is raised.
      if (SelectedIndexChanged != null)
      {
        SelectedIndexChanged(this, EventArgs.Empty);
      }
    }
  }
}
