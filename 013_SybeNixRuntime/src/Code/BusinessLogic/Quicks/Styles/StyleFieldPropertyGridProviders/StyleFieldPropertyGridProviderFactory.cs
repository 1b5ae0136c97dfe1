namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The kinds a field of a quick style may be given, and the settings of a field's kind.
    /// </summary>
    public static class StyleFieldPropertyGridProviderFactory
    {
        /// <summary>
        /// For the fields entered with the test case: a step input of each type and the expected
        /// result (a check box); for those entered while testing: the test result (a drop-down)
        /// and a field of the user's own of each type.
        /// </summary>
        public static IEnumerable<SelectableCombination> GetSelectableCombinations(bool forInput)
        {
            var types = Enum.GetValues(typeof(QuickStyleFieldType)).Cast<QuickStyleFieldType>().Distinct().ToArray();
            return forInput
                ? types.Select(type => new SelectableCombination(QuickStyleFieldMainType.Step_Input, type))
                    .Concat(new[] { new SelectableCombination(QuickStyleFieldMainType.ExpectedResult, QuickStyleFieldType.EnumeratedOneSelectCheckBoxes) })
                : new[] { new SelectableCombination(QuickStyleFieldMainType.MainTestResultProperty, QuickStyleFieldType.EnumeratedOneSelectDropDown) }
                    .Concat(types.Select(type => new SelectableCombination(QuickStyleFieldMainType.User, type)));
        }

        /// <summary>
        /// The settings of the field for its main type and type as they are set now.
        /// </summary>
        public static QuickStyleFieldPropertyGridProviderBase CreateByFieldType(QuickStyleField field)
        {
            return field.FieldInfo;
        }
    }

    /// <summary>
    /// A main type with a field type, as the field edit form offers them.
    /// </summary>
    public class SelectableCombination
    {
        public SelectableCombination(QuickStyleFieldMainType fieldMainType, QuickStyleFieldType fieldType)
        {
            FieldMainType = fieldMainType;
            FieldType = fieldType;
        }

        public QuickStyleFieldMainType FieldMainType { get; }

        public QuickStyleFieldType FieldType { get; }

        /// <summary>
        /// Whether the field is of this kind; the expected result and the test result have one
        /// type only, so their main type decides.
        /// </summary>
        public bool IsEqualTo(QuickStyleField field)
        {
            return field.FieldMainType == FieldMainType &&
                   (!hasSeveralTypes || field.FieldType == FieldType);
        }

        private bool hasSeveralTypes =>
            FieldMainType != QuickStyleFieldMainType.ExpectedResult && FieldMainType != QuickStyleFieldMainType.MainTestResultProperty;

        public override string ToString()
        {
            return hasSeveralTypes ? FieldMainType + ": " + FieldType : FieldMainType.ToString();
        }
    }
}
