// Replacement for the PureMVC library: the base mediator, registered by name and told the notifications it lists.
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Mediator : Notifier, IMediator
    {
        public const string NAME = "Mediator";

        protected string m_mediatorName;
        protected object m_viewComponent;

        public Mediator(string mediatorName, object viewComponent)
        {
            m_mediatorName = mediatorName;
            m_viewComponent = viewComponent;
        }

        public virtual string MediatorName
        {
            get { return m_mediatorName; }
        }

        public virtual object ViewComponent
        {
            get { return m_viewComponent; }
        }

        public virtual IList<string> ListNotificationInterests()
        {
            return new List<string>();
        }

        public virtual void HandleNotification(INotification notification)
        {
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}
