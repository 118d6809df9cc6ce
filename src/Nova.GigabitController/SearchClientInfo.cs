/*
 * Holds a set of search options: two selection flags, an upper flag, an IP string and a name
 * string, fixed at construction and exposed only through read-only properties.
 */
namespace Nova.GigabitController
{
    public class SearchClientInfo
    {
        private bool _bByIP = false;
        private bool _bByName = false;
        private bool _bUpper = false;

        private string _ip  = "";
        private string _name = "";

        /// <summary>
        /// Stores each argument unchecked, so a null ip or name replaces the empty-string defaults,
        /// and both flags may be true or false together.
        /// </summary>
        public SearchClientInfo(bool bByIP, bool bByName, bool bUpper, string ip, string name)
        {
            _bByIP = bByIP;
            _bByName = bByName;
            _bUpper = bUpper;
            _ip = ip;
            _name = name;
        }

        public bool IsByIP
        {
            get{ return _bByIP; }
        }

        public bool IsByName
        {
            get { return _bByName; }
        }

        public bool IsUpper
        {
            get { return _bUpper; }
        }

        public string IP
        {
            get { return _ip; }
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
