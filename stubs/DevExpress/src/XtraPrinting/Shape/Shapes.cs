// Stand-in for DevExpress XtraPrinting.Shape: shapes drawn by report shape controls.
namespace DevExpress.XtraPrinting.Shape {
    public class ShapeBase {
    }

    public class ShapeRectangle : ShapeBase {
    }
}
