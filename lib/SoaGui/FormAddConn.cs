using SDEF;
using SoaScapeLib;

namespace SoaGui
{
    /// <summary>
    /// Adds a data connector of a kind to a service domain, or edits a connector's name and
    /// description. A connector added to a domain implements the defined (realization) connector
    /// of that name, which is made when there is none; the defined connector and its
    /// implementations share the name, so a rename renames them all. Connector holds the
    /// connector after OK.
    /// </summary>
    public partial class FormAddConn : Form
    {
        private readonly ConnectorEntity m_connector;
        private readonly ConnType m_type;
        private readonly ServiceDomainEntity m_domain;

        /// <summary>
        /// Adding; the image list of the calling tree is not used (connectors have no own image).
        /// </summary>
        public FormAddConn(ConnType type, object domain, object imageList)
        {
            InitializeComponent();
            m_type = type;
            m_domain = domain as ServiceDomainEntity;
            Text = "Add a Connector";
            showKind();
        }

        public FormAddConn(ConnectorEntity connector, object imageList)
        {
            InitializeComponent();
            m_connector = connector;
            m_type = connector.Type;
            m_domain = connector.ServiceDomain;
            Text = "Edit the Connector";
            textName.Text = connector.Name;
            textDescription.Text = connector.Description;
            showKind();
        }

        public SoaEntity Connector { get; set; }

        private void showKind()
        {
            labelType.Text = m_type.ToString();
            labelDomain.Text = m_domain == null ? "(none: defined connector)" : m_domain.Name;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textName.Text.Trim();
            string error = m_connector == null ? add(name) : rename(name);
            if (error.Length > 0)
            {
                FsB.INFORM(error, null, this);
                DialogResult = DialogResult.None;
                return;
            }
            (Connector as ConnectorEntity).Description = textDescription.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private string add(string name)
        {
            if (name.Length == 0) return "The name of the connector is empty.";
            if (SoaBrowser.AllConnectors.Exists(c => c.ServiceDomain == m_domain && name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                return "A connector named '" + name + "' already exists" + (m_domain == null ? "." : " in " + m_domain.Name + ".");
            ConnectorEntity definition = null;
            if (m_domain != null)
            {
                definition = SoaBrowser.AllConnectors.Find(c => c.ServiceDomain == null && name.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
                if (definition != null && definition.Type != m_type)
                    return "'" + definition.Name + "' is defined as a connector of the type " + definition.Type + ".";
                definition = definition ?? SoaBrowser.AddConnector(name, m_type, null);
            }
            Connector = SoaBrowser.AddConnector(definition?.Name ?? name, m_type, m_domain, definition);
            OutputLog.LOG_TIME("Connector added: " + Connector.VerboseName, OutputLog.LOG_TYPE.DESIGN);
            return "";
        }

        private string rename(string name)
        {
            Connector = m_connector;
            if (name.Equals(m_connector.Name)) return "";
            ConnectorEntity definition = (m_connector.Origin as ConnectorEntity) ?? m_connector;
            List<ConnectorEntity> named = new List<ConnectorEntity> { definition };
            named.AddRange(definition.Originated.Cast<ConnectorEntity>());
            foreach (ConnectorEntity conn in named)
            {
                if (!conn.MayChangeNameTo(name)) return conn.LastError + " (" + conn.VerboseName + ")";
            }
            string old = m_connector.Name;
            foreach (ConnectorEntity conn in named)
                conn.Name = name;
            OutputLog.LOG_TIME("Connector renamed: " + old + " to " + name, OutputLog.LOG_TYPE.DESIGN);
            return "";
        }
    }
}
