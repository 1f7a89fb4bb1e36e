namespace UctoDSWin
{
    /// <summary>
    /// Portal ISDS: testovaci (CZebox, v ISDSService Test) nebo produkcni
    /// </summary>
    public enum PortalType
    {
        CZebox,
        Prod,
        Test = CZebox
    }
}
