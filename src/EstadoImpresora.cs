/*
 * Reads the status of the printers whose WMI Win32_Printer name ends with the given text, and
 * turns their extended error and extended status codes into English labels. The constructor does
 * all the work: it runs the query, walks every property of each matching printer, and passes the
 * two code properties to the two mapping methods. Both methods share estadoImpresora, which grows
 * by concatenation with no separator, and existeError, which each call overwrites. So existeError
 * ends up holding whatever the last mapping call left, and that depends on which property was
 * visited last.
 */
using System;
using System.Linq;
using System.Management;

namespace PrinterCYRALOR
{
    class EstadoImpresora
    {
        /// <summary>
        /// Collects labels from every matching printer and both code properties. For example, an
        /// error code of "2" followed by a status of "3" gives "No ErrorPrinting".
        /// </summary>
        public String estadoImpresora = "";
        /// <summary>
        /// Set to true at the start of each mapping call. Only error code "2" sets it back to
        /// false.
        /// </summary>
        public Boolean existeError = false;
        public EstadoImpresora(string namePrinter)
        {
            // Doubles backslashes and escapes single quotes so the name fits inside a quoted WQL
            // literal, and treats null as empty. For example, \\srv\P1 becomes \\\\srv\\P1.
            String nombreSeguro = (namePrinter ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            // There is a leading % but no trailing one, so this is a suffix match: "P1" matches
            // both "P1" and "Office P1".
            String query = String.Format( "SELECT * from Win32_Printer WHERE Name LIKE '%{0}'" , nombreSeguro);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            // If no printer matches, both loops are skipped and the fields keep their initial ""
            // and false.
            ManagementObjectCollection coleccion = searcher.Get();

            foreach (ManagementObject printer in coleccion)
            {
                foreach (PropertyData p in printer.Properties)
                {
                    if (p.Name == "ExtendedDetectedErrorState")
                    {
                        // Convert.ToString turns a null property value into "". That matches no
                        // code, so the call sets existeError to true and adds no text.
                        getErrorExtendedDetected(Convert.ToString(p.Value));
                    }
                    else
                        if (p.Name == "ExtendedPrinterStatus")
                    {
                        getExtendedPrinterStatus(Convert.ToString(p.Value));
                    }
                }
            }
        }
        /// <summary>
        /// Maps codes "0" to "15" to labels. Any other string, including "", still leaves
        /// existeError true.
        /// </summary>
        public void getErrorExtendedDetected(String nameError)
        {
            existeError = true;
            if (nameError == "0")
                estadoImpresora += "Unknown";
            else
                if (nameError == "1")
                estadoImpresora += "Other";
            else
                if (nameError == "2")
            {
                estadoImpresora += "No Error";
                // The only path that clears the flag, and it can be undone by a later
                // getExtendedPrinterStatus call.
                existeError = false;
            }
            else
                if (nameError == "3")
                estadoImpresora += "Low Paper";
            else
                if (nameError == "4")
                estadoImpresora += "No Paper";
            else
                if (nameError == "5")
                estadoImpresora += "Low Toner";
            else
                if (nameError == "6")
                estadoImpresora += "No Toner";
            else
                if (nameError == "7")
                estadoImpresora += "Door Open";
            else
                if (nameError == "8")
                estadoImpresora += "Jammed";
            else
                if (nameError == "9")
                estadoImpresora += "Service Requested";
            else
                if (nameError == "10")
                estadoImpresora += "Output Bin Full";
            else
                if (nameError == "11")
                estadoImpresora += "Paper Problem";
            else
                if (nameError == "12")
                estadoImpresora += "Cannot Print Page";
            else
                if (nameError == "13")
                estadoImpresora += "User Intervention Required";
            else
                if (nameError == "14")
                estadoImpresora += "Out of Memory";
            else
                if (nameError == "15")
                estadoImpresora += "Server Unknown";
        }
        /// <summary>
        /// Maps codes "0" to "18" to labels and always sets existeError to true, even for normal
        /// states such as "2" (Idle) or for codes it does not recognise.
        /// </summary>
        public void getExtendedPrinterStatus(String nameError)
        {
            existeError = true;
            if (nameError == "0")
                estadoImpresora += "Other";
            else
            if (nameError == "1")
                estadoImpresora += "Unknown";
            else
            if (nameError == "2")
                estadoImpresora += "Idle";
            else
            if (nameError == "3")
                estadoImpresora += "Printing";
            else
            if (nameError == "4")
                estadoImpresora += "Warming Up";
            else
            if (nameError == "5")
                estadoImpresora += "Stopped Printing";
            else
            if (nameError == "6")
                estadoImpresora += "Offline";
            else
            if (nameError == "7")
                estadoImpresora += "Paused";
            else
            if (nameError == "8")
                estadoImpresora += "Jammed";
            else
            if (nameError == "9")
                estadoImpresora += "Error";
            else
            if (nameError == "10")
                estadoImpresora += "Busy";
            else
            if (nameError == "11")
                estadoImpresora += "Not Available";
            else
            if (nameError == "12")
                estadoImpresora += "Waiting";
            else
            if (nameError == "13")
                estadoImpresora += "Processing";
            else
            if (nameError == "14")
                estadoImpresora += "Initialization";
            else
            if (nameError == "15")
                estadoImpresora += "Power Save";
            else
            if (nameError == "16")
                estadoImpresora += "Pending Deletion";
            else
            if (nameError == "17")
                estadoImpresora += "I/O Active";
            else
            if (nameError == "18")
                estadoImpresora += "Manual Feed";
        }
    }
}
