// Stand-in for DevExpress XtraRichEdit: the formats of rich text documents.
namespace DevExpress.XtraRichEdit {
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht }
}
