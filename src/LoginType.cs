namespace UctoDSWin
{
    /// <summary>
    /// Zpusob prihlaseni do datove schranky
    /// </summary>
    public enum LoginType
    {
        Password
    }
}
