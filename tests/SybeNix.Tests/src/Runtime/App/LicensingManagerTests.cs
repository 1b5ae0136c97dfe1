/*
 * Checks that, without a valid key, the shared licensing manager reports no license codes and uses
 * the unlicensed edition's text. It also checks that an entered key failing validation gives no
 * codes, a count of 0 and the invalid-key message.
 */
namespace SybeNix.Tests.Runtime.App
{
    using SybeNix.Runtime.Code.Licensing;
    using Xunit;

    public class LicensingManagerTests
    {
        [Fact]
        public void Without_a_valid_key_the_program_runs_as_its_unlicensed_edition()
        {
            // Current is shared, so this test expects the test process to run without any stored
            // licence.
            var manager = LicensingManager.Current;

            Assert.False(manager.HasLicenseCode(LicenseCodes.SybeNix));
            Assert.False(manager.HasLicenseCode(LicenseCodes.FreewareExitForm));
            Assert.Equal("Unlicensed edition", manager.GetLicenseText(manager.FixLicenseName, string.Empty));

            const string enteredKey = "ABCD-EFGH-IJKL-MNOP";
            // These overloads check the given name and key instead of the stored licence. The
            // sample key is expected to fail validation.
            Assert.False(manager.HasLicenseCode(LicenseCodes.SybeNix, manager.FixLicenseName, enteredKey));
            Assert.Equal(0, manager.GetLicenseCount(manager.FixLicenseName, enteredKey));
            Assert.Equal("The licence key is not valid.", manager.GetLicenseText(manager.FixLicenseName, enteredKey));
        }
    }
}
