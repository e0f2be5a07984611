using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// A base <c>IProxy</c> implementation.
    /// <P>
    /// In PureMVC, <c>Proxy</c> classes are used to manage parts of the 
    /// application's data model.</P>
    /// <P>
    /// A <c>Proxy</c> might simply manage a reference to a local data object, 
    /// in which case interacting with it might involve setting and
    /// getting of its data in synchronous fashion.</P>
    /// <P>
    /// <c>Proxy</c> classes are also used to encapsulate the application's 
    /// interaction with remote services to save or retrieve data, in which case,
    /// we adopt an asyncronous idiom; setting data (or calling a method) on the
    /// <c>Proxy</c> and listening for a <c>Notification</c> to be sent
    /// when the <c>Proxy</c> has retrieved the data from the service.
    /// </P>
    /// </summary>
    public class Proxy : Notifier, IProxy
    {
        /// <summary>
        /// The name of the <c>Proxy</c>.
        /// </summary>
        public static string NAME = "Proxy";
        
        /// <summary>
        /// Never null after construction.
        /// </summary>
        protected string m_proxyName;
        protected object m_data;
        
        /// <summary>
        /// The shorter constructors chain into the two-argument one, so the name and data rules
        /// live in one place.
        /// </summary>
        public Proxy() : this(NAME, null)
        {
        }

        public Proxy(string proxyName) : this(proxyName, null)
        {
        }

        public Proxy(string proxyName, object data)
        {
            // A null name falls back to NAME; NAME is public and not readonly, so reassigning it
            // changes the default for proxies created afterwards.
            m_proxyName = (proxyName != null) ? proxyName : NAME;

            // Null data leaves m_data null; Data can set it later.
            if (data != null)
            {
                m_data = data;
            }
        }

        /// <summary>
        /// Called by the Model when the Proxy is registered
        /// </summary>
        public virtual void OnRegister()
        {
        }

        /// <summary>
        /// Called by the Model when the Proxy is removed
        /// </summary>
        public virtual void OnRemove()
        {
        }

        /// <summary>
        /// Get the name of the <c>Proxy</c> instance.
        /// </summary>
        public virtual string ProxyName
        {
            get { return m_proxyName; }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public virtual object Data
        {
            get { return m_data; }
            // Setting Data sends no notification.
            set { m_data = value; }
        }
    }
}
