/*
 * Lists four review state colors, each with its hex RGB code stored in a Description attribute.
 */
using System.ComponentModel;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review;

public enum ReviewStateColorEnum {
    [Description("#D86243")]
    Red,
    [Description("#FBD046")]
    Yellow,
    [Description("#A1C057")]
    Green,
    [Description("#D9D9D9")]
    Gray,
}
