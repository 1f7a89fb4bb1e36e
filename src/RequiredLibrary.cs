/*
 * Plain holder of a library's name and its current and required version strings.
 */
namespace UctoDSWin {
    public class RequiredLibrary {
        public string CurrentVersion {
            get;
            set;
        }

        public string RequiredVersion {
            get;
            set;
        }

        public string LibName {
            get;
            set;
        }
    }
}
