/*
 * Holds one sale record as plain strings plus a list of Detalleventa lines, with one read/write
 * property per field and no validation or conversion. It can be built empty and filled through the
 * setters, or built with the 34-argument constructor. That constructor sets every field except
 * impresora_ip, impresora_nombre and detalle, which stay null until assigned through their
 * properties. Amounts, dates and percentages are stored as text, so any parsing or formatting is
 * up to the code that reads them.
 */
using System.Collections.Generic;

namespace PrinterCYRALOR
{
    public class Venta
    {
        /// <summary>
        /// All fields start as null. Nothing here supplies defaults or checks that required values
        /// are present.
        /// </summary>
        private string venta_id;
        private string ruc;
        private string venta_tipodoc;
        private string venta_seriedoc;
        private string venta_numdoc;
        private string venta_fecha;
        private string cliente_nombres;
        private string usuario_usuario;
        private string cliente_dni;
        private string moneda;
        private string cliente_direccion;
        private string venta_totalenletras;
        /// <summary>
        /// Subtotal, discount and total are independent strings, so nothing keeps total consistent
        /// with subtotal minus discount.
        /// </summary>
        private string venta_subtotal;
        private string venta_descuento;
        private string venta_total;
        /// <summary>
        /// The constructor never sets the printer IP and name, so callers must set them through
        /// Impresora_ip and Impresora_nombre.
        /// </summary>
        private string impresora_ip;
        private string impresora_nombre;
        private string venta_placa;
        private string razonsocial_telefono;
        private string razonsocial_email;
        private string razonsocial_web;
        /// <summary>
        /// The tax amount and its percentage are separate strings, and no code derives one from the
        /// other.
        /// </summary>
        private string venta_igv;
        private string porcentaje_igv;
        private string venta_ncotizacion;
        private string venta_nguiaremision;
        private string venta_nordencompra;
        private string venta_hash;
        private string venta_qr;
        private string tipo_notaventa;
        private string cliente_telefono;
        /// <summary>
        /// Like the totals, these two values are stored independently, and no check relates them to
        /// venta_total.
        /// </summary>
        private string acuenta;
        private string deuda;
        /// <summary>
        /// Four free-form strings with no meaning fixed by this class.
        /// </summary>
        private string auxiliar1;
        private string auxiliar2;
        private string auxiliar3;
        private string auxiliar4;
        /// <summary>
        /// Null until assigned through Detalle, and no constructor allocates it. Callers that read
        /// it must handle null before iterating.
        /// </summary>
        private List<Detalleventa> detalle;


        /// <summary>
        /// Leaves every field null, so the object is meant to be filled property by property.
        /// </summary>
        public Venta()
        {
        }

        /// <summary>
        /// The parameter order differs from the field declarations: venta_placa comes right after
        /// venta_total, and the two printer fields are skipped. Passing arguments by position using
        /// the field order would put values into the wrong fields.
        /// </summary>
        public Venta(string venta_id, string ruc, string venta_tipodoc, string venta_seriedoc, string venta_numdoc,
            string venta_fecha, string cliente_nombres, string usuario_usuario, string cliente_dni, string moneda,
            string cliente_direccion, string venta_totalenletras, string venta_subtotal, string venta_descuento,
            string venta_total, string venta_placa, string razonsocial_telefono, string razonsocial_email,
            string razonsocial_web, string venta_igv, string porcentaje_igv, string venta_ncotizacion,
            string venta_nguiaremision, string venta_nordencompra, string venta_hash, string venta_qr, string tipo_notaventa,
            string cliente_telefono, string acuenta, string deuda, string auxiliar1, string auxiliar2,
            string auxiliar3, string auxiliar4)
        {
            // Each argument is stored as given, including null, with no trimming or copying.
            this.venta_id = venta_id;
            this.ruc = ruc;
            this.venta_tipodoc = venta_tipodoc;
            this.venta_seriedoc = venta_seriedoc;
            this.venta_numdoc = venta_numdoc;
            this.venta_fecha = venta_fecha;
            this.cliente_nombres = cliente_nombres;
            this.usuario_usuario = usuario_usuario;
            this.cliente_dni = cliente_dni;
            this.moneda = moneda;
            this.cliente_direccion = cliente_direccion;
            this.venta_totalenletras = venta_totalenletras;
            this.venta_subtotal = venta_subtotal;
            this.venta_descuento = venta_descuento;
            this.venta_total = venta_total;
            this.venta_placa = venta_placa;
            this.razonsocial_telefono = razonsocial_telefono;
            this.razonsocial_email = razonsocial_email;
            this.razonsocial_web = razonsocial_web;
            this.venta_igv = venta_igv;
            this.porcentaje_igv = porcentaje_igv;
            this.venta_ncotizacion = venta_ncotizacion;
            this.venta_nguiaremision = venta_nguiaremision;
            this.venta_nordencompra = venta_nordencompra;
            this.venta_hash = venta_hash;
            this.venta_qr = venta_qr;
            this.tipo_notaventa = tipo_notaventa;
            this.cliente_telefono = cliente_telefono;
            this.acuenta = acuenta;
            this.deuda = deuda;
            this.auxiliar1 = auxiliar1;
            this.auxiliar2 = auxiliar2;
            this.auxiliar3 = auxiliar3;
            this.auxiliar4 = auxiliar4;
        }

        /// <summary>
        /// Each property reads and writes its backing field directly, so a value set here is
        /// exactly what the constructor would have stored.
        /// </summary>
        public string Venta_id { get => venta_id; set => venta_id = value; }
        public string Ruc { get => ruc; set => ruc = value; }
        public string Venta_tipodoc { get => venta_tipodoc; set => venta_tipodoc = value; }
        public string Venta_seriedoc { get => venta_seriedoc; set => venta_seriedoc = value; }
        public string Venta_numdoc { get => venta_numdoc; set => venta_numdoc = value; }
        public string Venta_fecha { get => venta_fecha; set => venta_fecha = value; }
        public string Cliente_nombres { get => cliente_nombres; set => cliente_nombres = value; }
        public string Usuario_usuario { get => usuario_usuario; set => usuario_usuario = value; }
        public string Cliente_dni { get => cliente_dni; set => cliente_dni = value; }
        public string Moneda { get => moneda; set => moneda = value; }
        public string Cliente_direccion { get => cliente_direccion; set => cliente_direccion = value; }
        public string Venta_totalenletras { get => venta_totalenletras; set => venta_totalenletras = value; }
        public string Venta_subtotal { get => venta_subtotal; set => venta_subtotal = value; }
        public string Venta_descuento { get => venta_descuento; set => venta_descuento = value; }
        public string Venta_total { get => venta_total; set => venta_total = value; }
        /// <summary>
        /// These two properties are the only way to set the printer IP and name.
        /// </summary>
        public string Impresora_ip { get => impresora_ip; set => impresora_ip = value; }
        public string Impresora_nombre { get => impresora_nombre; set => impresora_nombre = value; }
        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes to that list show
        /// up here.
        /// </summary>
        public List<Detalleventa> Detalle { get => detalle; set => detalle = value; }
        public string Venta_placa { get => venta_placa; set => venta_placa = value; }
        public string Razonsocial_telefono { get => razonsocial_telefono; set => razonsocial_telefono = value; }
        public string Razonsocial_email { get => razonsocial_email; set => razonsocial_email = value; }
        public string Razonsocial_web { get => razonsocial_web; set => razonsocial_web = value; }
        public string Venta_igv { get => venta_igv; set => venta_igv = value; }
        public string Porcentaje_igv { get => porcentaje_igv; set => porcentaje_igv = value; }
        public string Venta_ncotizacion { get => venta_ncotizacion; set => venta_ncotizacion = value; }
        public string Venta_nguiaremision { get => venta_nguiaremision; set => venta_nguiaremision = value; }
        public string Venta_nordencompra { get => venta_nordencompra; set => venta_nordencompra = value; }
        public string Venta_hash { get => venta_hash; set => venta_hash = value; }
        public string Venta_qr { get => venta_qr; set => venta_qr = value; }
        public string Tipo_notaventa { get => tipo_notaventa; set => tipo_notaventa = value; }
        public string Cliente_telefono { get => cliente_telefono; set => cliente_telefono = value; }
        public string Acuenta { get => acuenta; set => acuenta = value; }
        public string Deuda { get => deuda; set => deuda = value; }
        public string Auxiliar1 { get => auxiliar1; set => auxiliar1 = value; }
        public string Auxiliar2 { get => auxiliar2; set => auxiliar2 = value; }
        public string Auxiliar3 { get => auxiliar3; set => auxiliar3 = value; }
        /// <summary>
        /// Last of the pass-through properties. Like the others, it accepts null and any text.
        /// </summary>
        public string Auxiliar4 { get => auxiliar4; set => auxiliar4 = value; }
    }
}
