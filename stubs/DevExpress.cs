// Stand-in for the DevExpress reporting library, which no package registry here serves. It is not
// a renderer or a printer driver: a layout is plain text, filled from the data source, and a
// printer is a folder. It holds only what the project calls.
//
// Layout: "[Field]" becomes that property of the data source; a line holding "[List.Field]" is
// written once per item of the data source's List, with that item's property.
// Printer: the folder impresoras/<printerName> under the working directory. Printing writes the
// filled layout there as a new file. A printer without a folder, or whose folder holds a file
// ExtendedDetectedErrorState with anything but 2 (No Error), refuses the job with an exception.
namespace DevExpress.XtraPrinting
{
}

namespace DevExpress.XtraPrintingLinks
{
}

namespace DevExpress.XtraReports.UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    public class XtraReport : Component
    {
        private static readonly Regex Campo = new Regex(@"\[(\w+)(?:\.(\w+))?\]");
        private string[] layout = new string[0];

        public object DataSource { get; set; }

        public void LoadLayout(string fileName)
        {
            layout = File.ReadAllLines(fileName);
        }

        internal string Fill()
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in layout)
            {
                Match lista = Regex.Match(line, @"\[(\w+)\.\w+\]");
                if (!lista.Success)
                {
                    text.AppendLine(Fill(line, null));
                    continue;
                }
                foreach (object item in (IEnumerable)Value(DataSource, lista.Groups[1].Value) ?? new object[0])
                {
                    text.AppendLine(Fill(line, item));
                }
            }
            return text.ToString();
        }

        private string Fill(string line, object item)
        {
            return Campo.Replace(line, m => Convert.ToString(m.Groups[2].Success
                ? Value(item, m.Groups[2].Value)
                : Value(DataSource, m.Groups[1].Value)));
        }

        private static object Value(object source, string name)
        {
            return source?.GetType().GetProperty(name)?.GetValue(source);
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        public void Print(string printerName)
        {
            string printer = Path.Combine("impresoras", printerName);
            if (!Directory.Exists(printer))
            {
                throw new InvalidOperationException("Printer not installed: " + printerName);
            }
            string state = Path.Combine(printer, "ExtendedDetectedErrorState");
            if (File.Exists(state) && File.ReadAllText(state).Trim() != "2")
            {
                throw new InvalidOperationException("Printer in error state: " + printerName);
            }
            string ticket = Path.Combine(printer, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".txt");
            File.WriteAllText(ticket, report.Fill());
        }
    }
}
