/*
 * Requirement chapter selector exposing the selected chapter, an auto-initialize switch and a
 * count of checked items.
 */
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;

namespace SybeNix.Main.Requirements.Chapter.Select
{
    public interface IReqChapterSelectControl
    {
        ReqChapterHolder SelectedItem { get; set; }
        bool AutoInitialize { get; set; }
        int CheckCount { get; }
    }
}
