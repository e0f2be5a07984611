using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// A Base <c>INotifier</c> implementation.
    /// <P>
    /// <c>MacroCommand, Command, Mediator</c> and <c>Proxy</c> 
    /// are subclassed from this class, so they all have the ability to send
    /// <c>Notifications</c>.</P>
    /// </summary>
    public class Notifier : INotifier
    {
        /// <summary>
        /// A local reference to the <c>IFacade</c> for this framework.
        /// </summary>
        private readonly IFacade m_facade = PureMVC.Patterns.Facade.Instance;


        #region INotifier Members

        /// <summary>
        /// Send a notification.
        /// </summary>
        /// <param name="notificationName">
        /// A the <c>INotification</c> to send.
        /// </param>
        public virtual void SendNotification(string notificationName)
        {
            // Forwards to the facade read from Facade.Instance in the field initializer, which
            // runs before any constructor body, so subclass constructors can already send.
            m_facade.SendNotification(notificationName);
        }

        /// <summary>
        /// Send a notification.
        /// <P>
        /// Convenience method to prevent having to construct new 
        /// notification instances in our implementation code.
        /// </summary>
        /// <param name="notificationName">
        /// The name of the notification to send.
        /// </param>
        /// <param name="body">
        /// The body of the notification to send.
        /// </param>
        public virtual void SendNotification(string notificationName, object body)
        {
            // The body is passed through untouched; the facade builds the notification.
            m_facade.SendNotification(notificationName, body);
        }

        /// <summary>
        /// Send a notification.
        /// <P>
        /// Convenience method to prevent having to construct new 
        /// notification instances in our implementation code.
        /// </summary>
        /// <param name="notificationName">
        /// The name of the notification to send
        /// </param>
        /// <param name="body">
        /// The body of the notification to send
        /// </param>
        /// <param name="type">
        /// The type of the notification to send
        /// </param>
        public virtual void SendNotification(string notificationName, object body, string type)
        {
            m_facade.SendNotification(notificationName, body, type);
        }

        #endregion

        /// <summary>
        /// The <c>IFacade</c> instance
        /// </summary>
        protected IFacade Facade
        {
            // The reference is readonly, so subclasses always see the facade captured at
            // construction.
            get { return m_facade; }
        }
    }
}
