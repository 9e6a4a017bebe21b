namespace PrinterCYRALOR
{
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Prints one sale on the printer it names. Construction does the printing; a failure is an
    /// exception.
    /// </summary>
    public class Impresion
    {
        public Impresion(Venta factura)
        {
            using (EditorModeloFactura reporte = new EditorModeloFactura())
            {
                reporte.DataSource = factura;
                new ReportPrintTool(reporte).Print(factura.Impresora_nombre);
            }
        }
    }
}
