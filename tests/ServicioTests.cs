using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using PrinterCYRALOR;
using Xunit;

/// <summary>
/// Starts the built program as the README does, under mono-service, in a working folder of its
/// own that holds the printer folder impresoras/Caja and its lock file.
/// </summary>
public class ServicioFixture : IDisposable
{
    public readonly string Impresora;
    private readonly string trabajo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly Process servicio;

    public ServicioFixture()
    {
        string salida = AppDomain.CurrentDomain.BaseDirectory;
        // Links mono-service.exe into the output folder so the start command below finds it next
        // to PrinterCYRALOR.exe.
        Process.Start("ln", "-sf /usr/lib/mono/4.5/mono-service.exe " + salida).WaitForExit();
        Impresora = Path.Combine(trabajo, "impresoras", "Caja");
        Directory.CreateDirectory(Impresora);
        servicio = Process.Start(new ProcessStartInfo("mono",
            Path.Combine(salida, "mono-service.exe") + " -l:" + Path.Combine(trabajo, "lock") + " " + Path.Combine(salida, "PrinterCYRALOR.exe"))
        { WorkingDirectory = trabajo, UseShellExecute = false });
        // Any answer counts as ready. The filter lets attempts 0 to 149 sleep 200 ms each, about
        // 30 s in all, and the exception from attempt 150 fails the fixture.
        for (int intento = 0; ; intento++)
        {
            try { Pedir(""); return; }
            catch (WebException) when (intento < 150) { Thread.Sleep(200); }
        }
    }

    public static string Pedir(string query)
    {
        return new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://localhost:8080/" + query);
    }

    /// <summary>
    /// Only .txt files are counted, the kind Print writes. The state files have no extension and
    /// are not counted.
    /// </summary>
    public int Tickets() => Directory.GetFiles(Impresora, "*.txt").Length;

    public void Dispose()
    {
        // kill without a signal sends SIGTERM. The wait gives the service up to 10 s to exit
        // before its folder is deleted.
        Process.Start("kill", servicio.Id.ToString()).WaitForExit();
        servicio.WaitForExit(10000);
        Directory.Delete(trabajo, true);
    }
}

public class ServicioTests : IClassFixture<ServicioFixture>
{
    private readonly ServicioFixture servicio;

    public ServicioTests(ServicioFixture servicio)
    {
        this.servicio = servicio;
    }

    /// <summary>
    /// Builds a "factura=" pair from a serialized Venta. Detalleventa_precio stays null, and the
    /// JSON is percent-escaped so it survives as one query value.
    /// </summary>
    public static string Factura(string impresora, string cliente = "Ana Quispe")
    {
        Venta venta = new Venta
        {
            Venta_tipodoc = "BOLETA", Venta_seriedoc = "B001", Venta_numdoc = "123", Cliente_nombres = cliente,
            Venta_total = "40.00", Impresora_nombre = impresora,
            Detalle = new List<Detalleventa>
            {
                new Detalleventa { Producto_nombre = "Arroz 5kg", Detalleventa_cantidad = "1", Detalleventa_importe = "25.00" },
                new Detalleventa { Producto_nombre = "Azucar 1kg", Detalleventa_cantidad = "3", Detalleventa_importe = "15.00" },
            },
        };
        return "factura=" + Uri.EscapeDataString(JsonConvert.SerializeObject(venta));
    }

    [Fact]
    public void UnaVentaSeImprimeEnLaImpresoraQueNombra()
    {
        string[] antes = Directory.GetFiles(servicio.Impresora, "*.txt");

        Assert.Equal("OK", ServicioFixture.Pedir("?" + Factura("Caja")));

        // Assert.Single keeps the one file absent before the request, so tickets left by other
        // tests are ignored.
        string ticket = File.ReadAllText(Assert.Single(Directory.GetFiles(servicio.Impresora, "*.txt"), f => Array.IndexOf(antes, f) < 0));
        Assert.Contains("Ana Quispe", ticket);
        Assert.Contains("BOLETA B001-123", ticket);
        Assert.Contains("1 Arroz 5kg", ticket);
        Assert.Contains("3 Azucar 1kg", ticket);
        Assert.Contains("Total: 40.00", ticket);
    }

    [Fact]
    public void LosErroresSeRespondenSinImprimir()
    {
        int tickets = servicio.Tickets();

        // "%7Bmal" decodes to "{mal", so parsing fails and the answer names the exception type.
        Assert.StartsWith("Error al parsear: Newtonsoft.Json.JsonReaderException", ServicioFixture.Pedir("?factura=%7Bmal"));
        Assert.StartsWith("Error al parsear: ", ServicioFixture.Pedir("?otro=1"));
        // The printer "Nadie" has no folder, so printing fails and the state text is empty.
        Assert.Equal("Error al imprimir: ", ServicioFixture.Pedir("?" + Factura("Nadie")));
        Assert.Equal(tickets, servicio.Tickets());
    }

    [Fact]
    public void UnaImpresoraSinPapelRespondeSuEstado()
    {
        int tickets = servicio.Tickets();
        string errorState = Path.Combine(servicio.Impresora, "ExtendedDetectedErrorState");
        string printerStatus = Path.Combine(servicio.Impresora, "ExtendedPrinterStatus");
        try
        {
            File.WriteAllText(errorState, "4");
            File.WriteAllText(printerStatus, "6");
            Assert.Equal("Error al imprimir: No PaperOffline", ServicioFixture.Pedir("?" + Factura("Caja")));
            File.WriteAllText(printerStatus, "");
            Assert.Equal("Error al imprimir: No Paper", ServicioFixture.Pedir("?" + Factura("Caja")));
            Assert.Equal(tickets, servicio.Tickets());

            File.WriteAllText(errorState, "2");
            Assert.Equal("OK", ServicioFixture.Pedir("?" + Factura("Caja")));
            Assert.Equal(tickets + 1, servicio.Tickets());
        }
        finally
        {
            // The files are removed even on failure, so later tests on the shared folder see a
            // printer with no state files.
            File.Delete(errorState);
            File.Delete(printerStatus);
        }
    }
}
