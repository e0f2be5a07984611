// Replacement for the PureMVC library: a notification (name, body, type).
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Notification : INotification
    {
        private readonly string m_name;
        private readonly object m_body;
        private readonly string m_type;

        public Notification(string name, object body, string type)
        {
            m_name = name;
            m_body = body;
            m_type = type;
        }

        public string Name
        {
            get { return m_name; }
        }

        public object Body
        {
            get { return m_body; }
        }

        public string Type
        {
            get { return m_type; }
        }
    }
}
