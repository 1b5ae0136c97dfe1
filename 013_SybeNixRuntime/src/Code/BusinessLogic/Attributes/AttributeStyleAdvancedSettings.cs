namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;

    /// <summary>
    /// The facts about a style that the user reads but does not edit in the style editor.
    /// </summary>
    public class AttributeStyleAdvancedSettings
    {
        private readonly AttributeStyle _style;

        public AttributeStyleAdvancedSettings(AttributeStyle style)
        {
            _style = style;
        }

        public int ID => _style.ID;

        public int FieldCount => _style.IsEmpty ? 0 : _style.Fields.Count;

        public DateTime DateCreated => _style.DateCreated;

        public DateTime DateModified => _style.DateModified;
    }
}
