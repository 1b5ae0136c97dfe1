namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// Brings test variants and their values into another project, matched there by title.
    /// </summary>
    public static class TestVariantCloneController
    {
        /// <summary>
        /// The project's variant of the same title, made when there is none, with every value of
        /// the source.
        /// </summary>
        public static TestVariant Clone(TestVariant source, Project project)
        {
            var clone = project.TestVariantManager.GetAllTestVariants().FirstOrDefault(variant => variant.Title == source.Title);
            if (clone == null)
            {
                clone = project.TestVariantManager.CreateNewTestVariant();
                clone.Title = source.Title;
                clone.OrderPosition = source.OrderPosition;
                clone.Store();
            }

            var existing = clone.Values.Select(value => value.Title).ToList();
            foreach (var sourceValue in source.Values.Where(value => !existing.Contains(value.Title)))
            {
                var value = project.TestVariantManager.CreateNewTestVariantValue();
                value.TestVariant = clone;
                value.Title = sourceValue.Title;
                value.Store();
            }

            return clone;
        }

        /// <summary>
        /// The value of the project that stands for the given one: itself in its own project,
        /// else the value of the same variant and value titles; null when there is none.
        /// </summary>
        public static TestVariantValue FindMatchingValue(TestVariantValue source, Project project)
        {
            if (source == null || source.Project == project)
            {
                return source;
            }

            var variantTitle = source.TestVariant?.Title;
            return project.TestVariantManager.GetAllTestVariants()
                .Where(variant => variant.Title == variantTitle)
                .SelectMany(variant => variant.Values)
                .FirstOrDefault(value => value.Title == source.Title);
        }
    }
}
