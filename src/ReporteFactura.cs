namespace PrinterCYRALOR
{
    using DevExpress.XtraReports.UI;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The invoice report. Its layout is modelo.repx, next to the executable, which Program.Main
    /// checks for before the service starts.
    /// </summary>
    public class ReporteFactura : XtraReport
    {
        public ReporteFactura()
        {
            LoadLayout(Path.Combine(Application.StartupPath, "modelo.repx"));
        }
    }
}
