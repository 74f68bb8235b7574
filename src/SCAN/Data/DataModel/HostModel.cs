/*
 * Holds six host settings as strings. Each property is backed by a private field that starts as
 * string.Empty, so a new instance returns empty text rather than null. Every property is a plain
 * get/set pass-through with no checks.
 */
namespace SCAN.Data.DataModel
{
    public class HostModel
    {
        private string _HostIP1 = string.Empty;
        private string _HostIP2 = string.Empty;
        private string _HostIP3 = string.Empty;
        private string _HostIP4 = string.Empty;
        /// <summary>
        /// Port is kept as text and nothing here parses or range-checks it. Any string, including
        /// an empty or non-numeric one, is stored as given, so callers must convert it themselves.
        /// </summary>
        private string _Port = string.Empty;
        private string _Dm = string.Empty;
        public string HostIP1
        {
            get
            {
                return _HostIP1;
            }
            set
            {
                _HostIP1 = value;
            }
        }
        public string HostIP2
        {
            get
            {
                return _HostIP2;
            }
            set
            {
                _HostIP2 = value;
            }
        }
        public string HostIP3
        {
            get
            {
                return _HostIP3;
            }
            set
            {
                _HostIP3 = value;
            }
        }
        public string HostIP4
        {
            get
            {
                return _HostIP4;
            }
            set
            {
                _HostIP4 = value;
            }
        }
        public string Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
        public string Dm
        {
            get
            {
                return _Dm;
            }
            set
            {
                _Dm = value;
            }
        }
    }
}
