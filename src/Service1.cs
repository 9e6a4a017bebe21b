/*
 * Runs an HTTP listener on localhost:8080 and answers each request with plain text: the stored
 * error text when the query cannot be processed, "OK" when the printer check and the send both
 * succeed, and otherwise "Error al imprimir: " followed by the printer's state. One background
 * thread takes requests one at a time. After each procesaData call, that same thread reads the
 * static ProcesaPeticiones.STATUS and Definition.respuestaError. OnStart must create the listener
 * before the thread runs, because Escuchar reads that field.
 */
namespace PrinterCYRALOR
{
    using System;
    using System.Net;
    using System.ServiceProcess;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// The Windows service. It answers each request on http://localhost:8080/ by printing the sale
    /// carried in its "factura" parameter, one request after another on a background thread.
    /// </summary>
    public class Service1 : ServiceBase
    {
        private HttpListener listener;

        public Service1()
        {
            this.ServiceName = "PrinterCYRALOR";
        }

        protected override void OnStart(string[] args)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8080/");
            listener.Start();
            // GetContext blocks, so the loop runs on its own thread and OnStart can return.
            // IsBackground keeps this thread from holding the process open.
            Thread hilo = new Thread(Escuchar);
            hilo.IsBackground = true;
            hilo.Start();
        }

        protected override void OnStop()
        {
            // Once stopped, IsListening is false, so the while loop in Escuchar ends after its
            // current pass.
            listener.Stop();
        }

        private void Escuchar()
        {
            while (listener.IsListening)
            {
                try
                {
                    Responder(listener.GetContext());
                }
                catch (Exception)
                {
                    // A request whose connection fails is dropped; Stop also ends GetContext here.
                }
            }
        }

        private void Responder(HttpListenerContext context)
        {
            ProcesaPeticiones peticion = new ProcesaPeticiones();
            string respuesta;
            // Short-circuit order: STATUS is read only when procesaData returned true, and either
            // failure answers with the shared error text.
            if (!peticion.procesaData(context.Request.Url.Query) || ProcesaPeticiones.STATUS != Definition.STATUS_OK)
            {
                respuesta = Definition.respuestaError;
            }
            else if (PrinterOffline.isConnect(peticion.procesData.printerName) && peticion.procesData.sendPrint())
            {
                // Reached only when isConnect is true, because && skips sendPrint when the printer
                // is not connected.
                respuesta = "OK";
            }
            else
            {
                // A fresh state query is made for the printer name. For a printer that matches
                // nothing, the tests expect the state text to be empty.
                respuesta = "Error al imprimir: " + new EstadoImpresora(peticion.procesData.printerName).estadoImpresora;
            }
            byte[] buffer = Encoding.UTF8.GetBytes(respuesta);
            context.Response.ContentType = "text/plain; charset=utf-8";
            // The length is the UTF-8 byte count, not the string length. Closing the stream sends
            // the response.
            context.Response.ContentLength64 = buffer.Length;
            context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            context.Response.OutputStream.Close();
        }
    }
}
