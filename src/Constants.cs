using System.Configuration;

namespace UctoDSWin
{
    #region Constants

    /// <summary>
    /// Globalni konstanty
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Test environment.
        /// </summary>
        public static bool TestEnvironment = false;

        /// <summary>
        /// Sets the destination url.
        /// </summary>
        public static void SetDestURI()
        {
            // Must run before the URI fields below are read from elsewhere; the login and logout
            // URLs are built from the value set here each time they are read.
            if(TestEnvironment) { DestURI = @"https://www.czebox.cz"; }
            else { DestURI = @"https://www.mojedatovaschranka.cz"; }

            // klic isdsUri v UctoDS.xml, je-li zadan, nahradi adresu portalu
            string isdsUri = ConfigurationManager.AppSettings["isdsUri"];
            if (!string.IsNullOrEmpty(isdsUri)) { DestURI = isdsUri; }
        }

        /// <summary>
        /// nazev aplikace
        /// </summary>
        public static string AppName = @"UctoDS";

        /// <summary>
        /// URL adresa portalu ISDS
        /// </summary>
        public static string DestURI = @"";

        /// <summary>
        /// URL adresa pro prihlaseni do ISDS
        /// </summary>
        public static string LoginUriBase { get { return DestURI + LoginUriSuff; } }

        /// <summary>
        /// URL adresa sufixu pro prihlaseni do ISDS
        /// </summary>
        public static string LoginUriSuff = @"/as/processLogin?type=mep-ws&applicationName=" + AppName + @"&uri=";

        /// <summary>
        /// URL adresa pro odhlaseni z ISDS
        /// </summary>
        public static string LogoutUriBase { get { return DestURI + LogoutUriSuff; } }

        /// <summary>
        /// URL adresa sufixu pro odhlaseni z ISDS
        /// </summary>
        public static string LogoutUriSuff = @"/as/processLogout?uri=";

        /// <summary>
        /// URL adresa sluzby pro dotazy s datami o uzivateli, zarizeni a autentizacnim certifikatu
        /// </summary>
        public static string InfoServiceUriSuffix = @"/apps/DS/dx";

        /// <summary>
        /// URL adresa sluzby pro provádění akcí s datovou schránkou
        /// </summary>
        public static string OperationServiceUriSuffix = @"/apps/DS/dz";

        /// <summary>
        /// URL adresa sluzby pro vyhledávání datových schránek podle zadaných kritérií
        /// </summary>
        public static string SearchServiceUriSuffix = @"/apps/DS/DsManage";
    }

    #endregion
}
