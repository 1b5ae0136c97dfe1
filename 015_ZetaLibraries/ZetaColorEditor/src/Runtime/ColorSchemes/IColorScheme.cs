using System.Collections.Generic;
using System.Drawing;

namespace ZetaColorEditor.Runtime.ColorSchemes
{
    /// <summary>
    /// A named set of named colours the editor offers as swatches.
    /// </summary>
    public interface IColorScheme
    {
        string Name { get; }

        IDictionary<string, Color> Colors { get; }
    }
}
