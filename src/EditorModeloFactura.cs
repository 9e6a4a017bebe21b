/*
 * Extends ReporteFactura only with a component container, which it creates on construction and
 * disposes together with the base report; everything else comes from ReporteFactura.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrinterCYRALOR
{
    public class EditorModeloFactura : ReporteFactura
    {
        private System.ComponentModel.IContainer components = null;

        public EditorModeloFactura()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
