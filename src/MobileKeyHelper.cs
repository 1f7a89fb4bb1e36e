/*
 * Shared cancel flag; ObtainAuthCookie stops polling once it is true.
 */
namespace UctoDSWin {
    public class MobileKeyHelper {
        public static bool Canceled { get; set; }
    }
}
