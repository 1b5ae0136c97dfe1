// Stand-in for DevExpress XtraEditors.ViewInfo: the view information of a list box, which picks the painter of its items.
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors.ViewInfo {
    public class BaseStyleControlViewInfo {
    }

    public class BaseListBoxViewInfo : BaseStyleControlViewInfo {
        BaseListBoxItemPainter painter;

        public BaseListBoxViewInfo(BaseListBoxControl owner) { Owner = owner; }

        public BaseListBoxControl Owner { get; }
        protected bool IsSkinnedHighlightingEnabled => Owner.LookAndFeel.Style == LookAndFeelStyle.Skin;
        protected virtual BaseListBoxItemPainter CreateItemPainter() => IsSkinnedHighlightingEnabled ? new ListBoxSkinItemPainter() : (BaseListBoxItemPainter)new ListBoxItemPainter();
        internal BaseListBoxItemPainter ItemPainter => painter ?? (painter = CreateItemPainter());
    }
}
