using System;
using System.ComponentModel;
using System.Linq;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCaseVariants
{
    /// <summary>
    /// The distinct test case variants of the project, one row each with its variant values;
    /// the selected rows are the variants chosen. All rows are selected when the list is filled.
    /// </summary>
    public partial class TestCaseVariantsSequenceControlNew : ExtendedUserControlBase
    {
        private bool _isLoaded;

        public TestCaseVariantsSequenceControlNew()
        {
            InitializeComponent();
        }

        public event EventHandler CheckChanged;

        /// <summary>
        /// The values of each selected variant; null until the list is filled. Setting selects the
        /// rows whose values are the same as one of the given.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestCaseVariantValueCollectionCollection SelectedVariantValues
        {
            get
            {
                if (!_isLoaded)
                {
                    return null;
                }

                var result = new TestCaseVariantValueCollectionCollection();
                result.AddRange(variantsGridView.GetSelectedRows()
                    .Select(rowHandle => VariantsSequenceHelper.GetModel(variantsGridView.GetDataRow(rowHandle)).TestCaseVariantValues));
                return result;
            }
            set
            {
                variantsGridView.ClearSelection();
                for (var rowHandle = 0; rowHandle < variantsGridView.DataRowCount; rowHandle++)
                {
                    var values = VariantsSequenceHelper.GetModel(variantsGridView.GetDataRow(rowHandle)).TestCaseVariantValues;
                    if (value != null && value.Any(selected => selected != null && selected.HasSameContent(values)))
                    {
                        variantsGridView.SelectRow(rowHandle);
                    }
                }
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            variantsGridControl.DataSource = MainHost.Current.CurrentProject.TestCaseManager.GetAllDistinctTestCaseVariants().MakeTable();
            variantsGridView.PopulateColumns();
            VariantsSequenceHelper.PrepareColumns(variantsGridView);
            variantsGridView.SelectAll();
        }

        private void testCaseVariantsSequenceControlNew_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
                _isLoaded = true;
            }
        }

        private void variantsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            CheckChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
