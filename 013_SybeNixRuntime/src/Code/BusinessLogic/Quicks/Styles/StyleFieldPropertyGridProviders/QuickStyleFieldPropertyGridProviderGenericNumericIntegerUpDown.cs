/*
 * Bounds for an integer up-down field, stored as decimals: the minimum defaults to 0 and the
 * maximum to int.MaxValue.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders
{
    public class QuickStyleFieldPropertyGridProviderGenericNumericIntegerUpDown : QuickStyleFieldPropertyGridProviderBase
    {
        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; } = int.MaxValue;
    }
}
