namespace SybeNix.Tests.Runtime.App
{
    using System.ComponentModel;
    using SybeNix.Runtime.Code.Licensing;
    using SybeNix.Runtime.Code.Localization;
    using Xunit;

    public class LocalizationTests
    {
        private static readonly System.Type runtimeResources =
            typeof(LicensingManager).Assembly.GetType("SybeNix.Runtime.Properties.Resources");

        [Fact]
        public void Localizable_attributes_read_their_text_from_resources_and_fall_back_to_the_key()
        {
            Assert.Equal("Unlicensed edition",
                new LocalizableDescriptionAttribute("LicensingManager_GetLicenseText_Unlicensed", runtimeResources).Description);
            Assert.Equal("True", new LocalizableDisplayNameAttribute("BooleanLocalizedConverter_True", runtimeResources).DisplayName);
            Assert.Equal("False", new LocalizableCategoryAttribute("BooleanLocalizedConverter_False", runtimeResources).Category);
            Assert.Equal("No_Such_Key", new LocalizableDescriptionAttribute("No_Such_Key", runtimeResources).Description);
        }

        [Fact]
        public void A_localized_bool_converts_to_and_from_its_resource_text()
        {
            TypeConverter converter = new BooleanLocalizedConverter();

            Assert.Equal("True", converter.ConvertToString(true));
            Assert.Equal(false, converter.ConvertFromString("False"));
        }
    }
}
