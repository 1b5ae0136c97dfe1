/*
 * Checks variant text rules. With no own text and fallback allowed, the primary text is shown and
 * flagged as fallback. Setting text equal to the primary stores null, while other text is kept.
 * Without fallback, missing text stays null.
 */
namespace SybeNix.Tests.TestUnitsAndCases
{
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using Xunit;

    public class TestCaseVariantTextTests
    {
        [Fact]
        public void A_variant_without_own_text_shows_the_primary_text_and_keeps_following_it_until_edited()
        {
            Assert.Equal("Primary steps", TestCaseVariantController.GetTextIntelligent(null, "Primary steps", true, out var fallback));
            Assert.True(fallback);
            Assert.Null(TestCaseVariantController.SetTextIntelligent("Primary steps", "Primary steps"));
            Assert.Equal("Own steps", TestCaseVariantController.SetTextIntelligent("Own steps", "Primary steps"));

            Assert.Null(TestCaseVariantController.GetTextIntelligent(null, "Primary steps", false, out fallback));
            Assert.False(fallback);
        }
    }
}
