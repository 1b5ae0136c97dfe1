// Stand-in for DevExpress XtraPrinting.Control: a control that shows a document's pages as text.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control {
    public class PrintControl : UserControl {
        readonly TextBox view = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font("Courier New", 9f) };

        public PrintControl() { Controls.Add(view); }

        /// <summary>The document text shown; an error while producing it goes to ShowException.</summary>
        public void ShowDocument(Func<string> render) {
            try { view.Text = render(); } catch (Exception ex) { ShowException(ex); }
        }

        protected virtual void ShowException(Exception ex) => MessageBox.Show(this, ex.Message);
    }
}
