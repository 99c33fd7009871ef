/*
 * Models SimConnect server settings for display. FSSimConnectXML lays out a ListView with eight
 * columns for communication entries. FSSimConnectXMLEntry is a property-grid bag for one such
 * entry, with each property mapped to a private field and no validation. FSSimConnectXML's
 * constructor sets a file name, a disabled flag and a dirty flag. After that, only the dirty flag
 * changes, through the two-argument FillListView overload.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ModuleToolX
{
    class FSSimConnectXML
    {
        bool _disabled;
        string _fileName;
        bool _isDirty;

        public FSSimConnectXML()
        {
            _disabled = false;
            _fileName = string.Empty;
            _isDirty = false;
        }

        /// <summary>
        /// Items and columns are cleared before the eight headers are added. Repeated calls
        /// therefore always leave exactly eight columns rather than stacking duplicates.
        /// BeginUpdate and EndUpdate make the view redraw once at the end.
        /// </summary>
        public void FillListView(ListView lv)
        {
            lv.BeginUpdate();

            lv.Items.Clear();
            lv.Columns.Clear();

            lv.Columns.Add("Disabled");
            lv.Columns.Add("Protocol");
            lv.Columns.Add("Scope");
            lv.Columns.Add("Adress");
            lv.Columns.Add("Port");
            lv.Columns.Add("max Clients");
            lv.Columns.Add("max RecvSize");
            lv.Columns.Add("disable Nagle");
            // Only the first four columns get explicit widths; the other four keep the ListView
            // default.
            lv.Columns[0].Width = 150;
            lv.Columns[1].Width = 70;
            lv.Columns[2].Width = 85;
            lv.Columns[3].Width = 650;
            lv.EndUpdate();
        }


        /// <summary>
        /// Records setDirty in _isDirty and leaves the passed view untouched.
        /// </summary>
        public void FillListView(ListView lv, bool setDirty)
        {
            _isDirty = setDirty;
        }

    }

    public class FSSimConnectXMLEntry
    {
        bool _disabled;
        ProtocolEntries _protocol;
        ScopeEntries _scope;
        string _adress;
        int _port;
        int _maxClients;
        int _maxRecvSize;
        bool _disableNagle;
        
        /// <summary>
        /// All fields keep their defaults: false flags, a null address, zero numbers, and the enum
        /// value zero for protocol and scope.
        /// </summary>
        public FSSimConnectXMLEntry()
        {
        }

        /// <summary>
        /// Every property in this class uses the same empty category name, so a grid lists them
        /// together under one group.
        /// </summary>
        [Description(@"Set to True to disable this communication section.")]
        [Category("")]
        public bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        [Category("")]
        [Description(@"IPv6 is selected by an Auto setting in preference to IPv4.")]
        public ProtocolEntries Protocol
        {
            get { return _protocol; }
            set { _protocol = value; }
        }

        [Category("")]
        [Description(@"For IPv4, one of local or global. For IPv6, one of local, link-local, global, or unrestricted. Link-local is an IPv6 mechanism for accessing computers on a network that does not involve traversing a router. Unrestriced enables Teredo tunneling. Refer to IPv4 and IPv6 documentation for more details.")]
        public ScopeEntries Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        /// <summary>
        /// Reads and writes the _adress field; the property name and the field name differ in
        /// spelling.
        /// </summary>
        [Description(@"The server address. These should be copied to the identically named fields in the SimConnect.cfg files for the clients.")]
        [Category("")]
        public string Address
        {
            get { return _adress; }
            set { _adress = value; }
        }

        [Description(@"The server port. These should be copied to the identically named fields in the SimConnect.cfg files for the clients.")]
        [Category("")]
        public int Port 
        {
            get { return _port; }
            set { _port = value; }
        }

        [Description(@"Define the maximum number of SimConnect clients that can be active at any one time, using this communication section.")]
        [Category("")]
        public int MaxClients
        {
            get { return _maxClients; }
            set { _maxClients = value; }
        }

        [Description(@"The maximum receive packet size, in bytes. The server will disconnect a client that transmits a packet larger than this.")]
        [Category("")]
        public int MaxRecvSize
        {
            get { return _maxRecvSize; }
            set { _maxRecvSize = value; }
        }

        [Description(@"Set to True to disable the Nagle packet sending algorithms.")]
        [Category("")]
        public bool DisableNagle
        {
            get { return _disableNagle; }
            set { _disableNagle = value; }
        }
    }
}
