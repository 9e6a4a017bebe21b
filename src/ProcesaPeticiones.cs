/*
 * Pulls the "factura" value out of a query-string payload and passes it to ParseData, which stores
 * the result in STATUS. The constructor fixes the thread's number format, so each request must be
 * handled on the thread that built the object.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using System.Web;

namespace PrinterCYRALOR
{
    public class ProcesaPeticiones
    {
        public ParseData procesData;
        public static int STATUS;

        public ProcesaPeticiones()
        {
            // Keeps es-CO, but makes '.' the decimal separator and ',' the group separator for
            // both currency and plain numbers. This affects the current thread only.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CO");
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";
        }

        private NameValueCollection GetQueryParameters(string dataWithQuery)
        {
            return HttpUtility.ParseQueryString(dataWithQuery);
        }

        public bool procesaData(string data)
        {
            this.procesData = new ParseData();
            bool procesado = false;
            string dataString = "";
            string tipoImpresion = "1";
            try
            {
                // The dummy host only lets Uri parse the query. Uri.Query keeps its leading '?',
                // which the loop swaps for a space and then trims away.
                Uri uri = new Uri("http://localhost:8080?" + data);
                string[] pares = uri.Query.Split(new char[] { '&' });
                for (int i = 0; i < pares.Length; i++)
                {
                    // Example: "factura=%7B%7D" gives the parts " factura" and "%7B%7D". The key
                    // is trimmed to "factura", and the value decodes to "{}".
                    string[] claveValor = pares[i].Replace('?', ' ').Split(new char[] { '=' });
                    if (claveValor[0].Trim().Equals("factura"))
                    {
                        tipoImpresion = "1";
                        dataString = HttpUtility.UrlDecode(claveValor[1]);
                        procesado = true;
                        break;
                    }
                }
                // Runs even if no "factura" key was found, with an empty string. The return value
                // only tells whether the key was found and nothing threw.
                STATUS = this.procesData.getDataFromJsonString(dataString, tipoImpresion);
            }
            catch (Exception)
            {
                procesado = false;
            }
            return procesado;
        }
    }
}
