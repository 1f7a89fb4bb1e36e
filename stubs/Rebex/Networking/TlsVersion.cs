// Stand-in for the Rebex.Networking assembly (Rebex, a paid library): only the TLS version that
// UctoDS allows.
namespace Rebex.Net
{
    public enum TlsVersion
    {
        TLS12
    }
}
