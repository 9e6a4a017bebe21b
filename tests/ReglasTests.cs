/*
 * Unit tests of the request parser and the printer-state rules, run in-process without the service
 * or any printer folder.
 */
using PrinterCYRALOR;
using Xunit;

public class ReglasTests
{
    [Fact]
    public void SoloSeUsaElPrimerParFactura()
    {
        ProcesaPeticiones peticion = new ProcesaPeticiones();

        // Two factura pairs are sent. Every assertion expects the printer and client of the first
        // pair.
        Assert.True(peticion.procesaData("?" + ServicioTests.Factura("Caja", "Primero") + "&" + ServicioTests.Factura("Otra", "Segundo")));
        Assert.Equal(Definition.STATUS_OK, ProcesaPeticiones.STATUS);
        Assert.Equal("Primero", peticion.procesData.factura.Cliente_nombres);
        Assert.Equal("Caja", peticion.procesData.printerName);
    }

    [Fact]
    public void SoloNoErrorLimpiaElErrorDeLaImpresora()
    {
        EstadoImpresora estado = new EstadoImpresora("Ninguna");
        estado.getErrorExtendedDetected("2");
        Assert.False(estado.existeError);
        estado.getErrorExtendedDetected("4");
        Assert.True(estado.existeError);

        // A fresh object given only ExtendedPrinterStatus "2" still reports an error, with the
        // text "Idle".
        estado = new EstadoImpresora("Ninguna");
        estado.getExtendedPrinterStatus("2");
        Assert.True(estado.existeError);
        Assert.Equal("Idle", estado.estadoImpresora);

        estado = new EstadoImpresora("Ninguna");
        // For the codes 16 and 19, the expected state text is empty.
        estado.getErrorExtendedDetected("16");
        estado.getExtendedPrinterStatus("19");
        Assert.Equal("", estado.estadoImpresora);
    }
}
