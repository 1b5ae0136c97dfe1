using System.Collections.Generic;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Helper.Base
{
    /// <summary>
    /// Support info for windows which should be hidden when the node object disappears. Used 
    /// by <see cref="NonModalShowHelper"/>.
    /// </summary>
    public interface INonModalShowResult
    {
        /// <summary>
        /// All inputs attached to this non-modal result; one form can serve several inputs.
        /// </summary>
        List<INonModalShowInput> Inputs { get; }
        /// <summary>
        /// The form being shown non-modally.
        /// </summary>
        Form Form { get; }
    }
}
