/*
 * Base form for editing a test case, carrying the case, a read-only flag and a variant for the
 * editor to work with. TestCase and VariantToSelect can be set only from inside this assembly,
 * while IsReadOnly can be set by any caller.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases.Base
{
    public class BaseTestCaseEditForm : ExtendedNonModalFormBase
    {
        /// <summary>
        /// These attributes keep each property out of the designer's property grid, out of
        /// designer-generated code and out of IntelliSense, so values are given only at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TestCase TestCase { get; internal set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsReadOnly { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TestCaseVariant VariantToSelect { get; internal set; }
    }
}
