namespace PrinterCYRALOR
{
    /// <summary>
    /// Status codes of a processed request, and the answer text of the last error.
    /// </summary>
    public class Definition
    {
        public const int STATUS_OK = 0;
        public const int TYPE_ERROR_JSON_PARSER = 1;
        public static string respuestaError = "";
    }
}
