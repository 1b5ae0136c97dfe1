using System.Collections.Generic;
using System.Windows.Forms;

namespace SybeNix.Main.Helper.Base
{
    /// <summary>
    /// A dialog shown without waiting for it: every opener that registered an input is told when
    /// it closes, and any of them may cancel the closing.
    /// </summary>
    public class ExtendedNonModalFormBase : ExtendedFormBase, INonModalShowResult
    {
        public List<INonModalShowInput> Inputs { get; } = new List<INonModalShowInput>();

        public Form Form => this;

        public INonModalShowResult RegisterNonModalShowInput(INonModalShowInput input)
        {
            if (input != null && !Inputs.Contains(input))
            {
                Inputs.Add(input);
                input.Result = this;
            }
            return this;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            foreach (var input in Inputs.ToArray())
            {
                if (e.Cancel)
                {
                    return;
                }
                input.NotifyFormClosing(this, e);
            }
        }
    }
}
