namespace TagPrintX_WSS
{
    /// <summary>
    /// How the printer is reached. TCP is a printer at an IP address and port.
    /// </summary>
    public enum PrinterConnectionType
    {
        TCP,
    }
}
