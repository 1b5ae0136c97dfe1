/*
 * Keeps an element's default style for its children as a dynamic setting that holds the style ID.
 * Lookups walk the AttributeParent chain from a starting element. When nothing is set along the
 * way, they fall back to the project settings for the given kind of element.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;
    using System.Globalization;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Which attribute style a new element gets: the one its nearest attribute parent sets for
    /// its child elements, else the project's default for its kind.
    /// </summary>
    public class AttributeStyleDefaultController
    {
        /// <summary>
        /// AttributeStyleResetController queries the settings table by this name, so both classes
        /// depend on this one key.
        /// </summary>
        internal const string ChildElementsKey = "DefaultAttributeStyleForChildElements";
        private readonly Project _project;

        public AttributeStyleDefaultController(Project project)
        {
            _project = project;
        }

        public AttributeStyle GetDefaultAttributeStyleForChildElements(IAttributeAware obj)
        {
            var value = ((DBObjectBase)obj).DynamicSettings[ChildElementsKey];
            // A missing setting gives 0, and an ID of zero or less gives null without a lookup.
            var id = value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return id > 0 ? _project.AttributeManager.GetAttributeStyleByID(id) : null;
        }

        public void SetDefaultAttributeStyleForChildElements(IAttributeAware obj, AttributeStyle style)
        {
            var element = (DBObjectBase)obj;
            // StoreIfEmpty runs first, so an element that has not been stored yet has an ID for
            // the setting to belong to.
            element.StoreIfEmpty();
            // A null or empty style writes null, which clears the default; otherwise the style's
            // ID is stored.
            element.DynamicSettings[ChildElementsKey] = DBObjectBase.IsNullOrEmpty(style) ? null : (object)style.ID;
        }

        public AttributeStyle GetEffectiveDefaultAttributeStyle(IAttributeAware obj, AttributeStyleFor styleFor)
        {
            // The walk starts at the parent, so an element's own default for its children never
            // applies to the element itself.
            return fromChain(obj.AttributeParent, styleFor);
        }

        public AttributeStyle GetDefaultAttributeStyleForTestCases(TestUnit testUnit)
        {
            // The walk starts at the test unit itself, because test cases are its children.
            return fromChain(testUnit, AttributeStyleFor.TestCase);
        }

        private AttributeStyle fromChain(IAttributeAware start, AttributeStyleFor styleFor)
        {
            for (var current = start; current != null; current = current.AttributeParent)
            {
                // Reads through the interface property, so each element type decides how it
                // supplies its default.
                var style = current.DefaultAttributeStyleForChildElements;
                if (style != null)
                {
                    return style;
                }
            }

            return _project.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(styleFor);
        }
    }
}
