namespace UctoDSWin
{
    /// <summary>
    /// Formaty vystupniho souboru dodejky
    /// </summary>
    public enum ExportFormats
    {
        csv,
        xml
    }
}
