// Stand-in for DevExpress LookAndFeel: the skin and style settings a control keeps.
using System.Drawing;

namespace DevExpress.LookAndFeel {
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;


    }

    public static class LookAndFeelHelper {
        /// <summary>Skins are not drawn here, so a system colour stays as it is.</summary>
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color) => color;
    }
}
