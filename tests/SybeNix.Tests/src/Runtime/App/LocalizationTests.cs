/*
 * Tests the attributes that take their descriptions, display names and categories from resources,
 * plus the converters that show bools and enum values as localized text. RuntimeTexts plays the
 * part of a generated resources class so the attributes can find the runtime's strings. The enum
 * Edition has one member with a localized description and one without, to show both paths.
 */
namespace SybeNix.Tests.Runtime.App
{
    using System.ComponentModel;
    using System.Resources;
    using SybeNix.Runtime.Code.Licensing;
    using SybeNix.Runtime.Code.Localization;
    using Xunit;

    public class LocalizationTests
    {
        /// <summary>
        /// Reads the runtime's resources, as a generated resources class does.
        /// </summary>
        private static class RuntimeTexts
        {
            /// <summary>
            /// The base name and the assembly of LicensingManager must match the embedded
            /// resources. Otherwise every lookup falls back to its key.
            /// </summary>
            internal static ResourceManager ResourceManager { get; } =
                new ResourceManager("SybeNix.Runtime.Properties.Resources", typeof(LicensingManager).Assembly);
        }

        private enum Edition
        {
            /// <summary>
            /// Only Free has a description, so the enum converter shows Free by its resource text
            /// and Full by its plain name.
            /// </summary>
            [LocalizableDescription("LicensingManager_GetLicenseText_Unlicensed", typeof(RuntimeTexts))]
            Free,
            Full
        }

        [Fact]
        public void Localizable_attributes_read_their_text_from_resources_and_fall_back_to_the_key()
        {
            Assert.Equal("Unlicensed edition",
                new LocalizableDescriptionAttribute("LicensingManager_GetLicenseText_Unlicensed", typeof(RuntimeTexts)).Description);
            Assert.Equal("True", new LocalizableDisplayNameAttribute("BooleanLocalizedConverter_True", typeof(RuntimeTexts)).DisplayName);
            Assert.Equal("False", new LocalizableCategoryAttribute("BooleanLocalizedConverter_False", typeof(RuntimeTexts)).Category);
            // A key that is not in the resources is returned unchanged as the text, not null or
            // empty.
            Assert.Equal("No_Such_Key", new LocalizableDescriptionAttribute("No_Such_Key", typeof(RuntimeTexts)).Description);
        }

        [Fact]
        public void Converters_show_bools_and_enum_values_by_their_localized_texts_and_read_them_back()
        {
            TypeConverter boolConverter = new BooleanLocalizedConverter();
            Assert.Equal("True", boolConverter.ConvertToString(true));
            // Converting back takes the localized text, so False here is read as the text for
            // false, not parsed as a literal.
            Assert.Equal(false, boolConverter.ConvertFromString("False"));

            TypeConverter enumConverter = new EnumDescriptionConverter(typeof(Edition));
            Assert.Equal("Unlicensed edition", enumConverter.ConvertToString(Edition.Free));
            Assert.Equal("Full", enumConverter.ConvertToString(Edition.Full));
            // The reverse conversion maps the localized description back to the enum member that
            // carries it.
            Assert.Equal(Edition.Free, enumConverter.ConvertFromString("Unlicensed edition"));
        }
    }
}
