/*
 * Holds the state an edit form for a test case works from: the test case, a read-only flag and a
 * variant to preselect. All three are hidden from the designer, its property grid and editor
 * browsing, so they are set only in code.
 */
using System.ComponentModel;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCases.Base {
    public class BaseTestCaseEditForm : ExtendedNonModalFormBase {

        /// <summary>
        /// Test case that has to be edited.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestCase TestCase { get; internal set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Like TestCase, this can be assigned only from within the same assembly because its
        /// setter is internal.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestCaseVariant VariantToSelect { get; internal set; }
    }
}
