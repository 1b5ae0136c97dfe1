using System.Collections.Generic;
using System.Windows.Forms;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// Inputs holds the non-modal inputs attached to this result.
    /// </summary>
    public interface INonModalShowResult
    {
        List<INonModalShowInput> Inputs { get; }

        /// <summary>
        /// Gets the form.
        /// </summary>
        /// <value>
        /// The form.
        /// </value>
        Form Form { get; }
    }
}
