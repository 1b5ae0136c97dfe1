using System.Windows.Forms;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Moving;

namespace SybeNix.Main.UI.Project.Moving
{
    /// <summary>
    /// Supports configuration of data source and data target behaviour for moving/copying data.
    /// </summary>
    public interface IMoveConfigurationControl
    {
        /// <summary>
        /// The source or target move settings this control edits.
        /// </summary>
        IMoveConfiguration Configuration { get; set; }
        /// <summary>
        /// Passing true skips the database part of the validation.
        /// </summary>
        bool IsValid(bool ignoreDatabase);
        void SaveSettings();
        void RestoreSettings();
        /// <summary>
        /// Compares with another control, e.g. so source and target do not point at the same
        /// configuration.
        /// </summary>
        bool IsSameAs(IMoveConfigurationControl other);
    }
}
