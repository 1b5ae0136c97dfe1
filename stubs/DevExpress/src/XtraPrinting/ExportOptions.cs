// Stand-in for DevExpress XtraPrinting: export options.
namespace DevExpress.XtraPrinting {
    public class XlsExportOptions {
        public bool ShowGridLines { get; set; }
        public string SheetName { get; set; }
    }
}
