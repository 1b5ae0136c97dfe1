/*
 * Read-only pair of a variant name and its value.
 */
namespace SybeNix.Main.TestUnitsAndCases.TestVariantPresets
{
    public interface IAvailableVariantStuffModel
    {
        string Variant { get; }
        string Value { get; }
    }
}
