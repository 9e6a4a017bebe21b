/*
 * Printer check that always reports the printer as connected.
 */
namespace PrinterCYRALOR
{
    internal class PrinterOffline
    {
        public static bool isConnect(string namePrint)
        {
            return true;
        }
    }
}
