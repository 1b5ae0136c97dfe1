// Stand-in for DevExpress Utils.Svg: a vector image (kept, not drawn).
namespace DevExpress.Utils.Svg {
    public class SvgImage {
    }
}
