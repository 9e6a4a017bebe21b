/*
 * Starts the Windows service, but only when modelo.repx is next to the executable. Otherwise it
 * shows an error dialog and exits.
 */
namespace PrinterCYRALOR
{
    using DevExpress.XtraReports.UI;
    using System.IO;
    using System.ServiceProcess;
    using System.Windows.Forms;

    internal static class Program
    {
        private static void Main()
        {
            string rutaModelo = Path.Combine(Application.StartupPath, "modelo.repx");
            // Without this file the service never registers, and the user sees only the message
            // box.
            if (File.Exists(rutaModelo))
            {
                ServiceBase[] servicesToRun = new ServiceBase[] { new Service1() };
                ServiceBase.Run(servicesToRun);
            }
            else
            {
                MessageBox.Show("Error archivo no encontrado");
            }
        }

        private static void MainTest()
        {
            Service1 service = new Service1();
            string[] args = new string[0];
        }
    }
}
