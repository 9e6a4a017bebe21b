namespace PrinterCYRALOR
{
    /// <summary>
    /// One line item of a sale. As in Venta, every value is held as text.
    /// </summary>
    public class Detalleventa
    {
        private string producto_nombre;
        private string detalleventa_cantidad;
        private string detalleventa_precio;
        private string detalleventa_importe;

        public string Producto_nombre { get => producto_nombre; set => producto_nombre = value; }
        public string Detalleventa_cantidad { get => detalleventa_cantidad; set => detalleventa_cantidad = value; }
        public string Detalleventa_precio { get => detalleventa_precio; set => detalleventa_precio = value; }
        public string Detalleventa_importe { get => detalleventa_importe; set => detalleventa_importe = value; }
    }
}
