/*
 * Turns a request payload into a sale object and hands it to printing. getDataFromJsonString must
 * run first: it fills factura and printerName and sets the shared STATUS. sendPrint then builds an
 * Impresion from that factura.
 */
namespace PrinterCYRALOR
{
    using System;
    using Newtonsoft.Json;

    public class ParseData
    {
        public Venta factura;
        public string printerName;
        /// <summary>
        /// Static, so every instance reads and writes the same value. It keeps the last parse
        /// result.
        /// </summary>
        public static int STATUS = Definition.TYPE_ERROR_JSON_PARSER;

        /// <summary>
        /// Returns false only when building Impresion throws. A null factura prints nothing and
        /// still returns true.
        /// </summary>
        public bool sendPrint()
        {
            try
            {
                if (factura != null)
                {
                    new Impresion(factura);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public int getDataFromJsonString(string data, string tipoImpresion)
        {
            if (tipoImpresion == "1")
            {
                try
                {
                    this.factura = JsonConvert.DeserializeObject<Venta>(data);
                    // If the JSON yields a null object, this line throws and the catch records a
                    // parser error.
                    this.printerName = this.factura.Impresora_nombre;
                    STATUS = Definition.STATUS_OK;
                }
                catch (Exception exception)
                {
                    this.factura = null;
                    Definition.respuestaError = "Error al parsear: " + exception.ToString();
                    STATUS = Definition.TYPE_ERROR_JSON_PARSER;
                }
            }
            else
            {
                // STATUS is left as it was, so the last parse result is returned.
                Definition.respuestaError = "Tipo de Impresion no Reconocida";
            }
            return STATUS;
        }
    }
}
