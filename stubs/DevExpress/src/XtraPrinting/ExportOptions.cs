// Stand-in for DevExpress XtraPrinting: export options.
namespace DevExpress.XtraPrinting {
    public class XlsExportOptions {
    }
}
