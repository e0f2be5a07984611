// Replacement for the PureMVC library: the single facade keeping commands, proxies and mediators and routing notifications.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    public class Facade : IFacade
    {
        private static readonly Facade m_instance = new Facade();

        private readonly Dictionary<string, Type> m_commands = new Dictionary<string, Type>();
        private readonly Dictionary<string, IProxy> m_proxies = new Dictionary<string, IProxy>();
        private readonly Dictionary<string, IMediator> m_mediators = new Dictionary<string, IMediator>();
        // Per notification name, in registration order: command types and mediators.
        private readonly Dictionary<string, List<object>> m_observers = new Dictionary<string, List<object>>();

        public static IFacade Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Registering a name again removes the old command and appends the new one, so it moves to
        /// the end of the delivery order. PureMVC instead keeps the existing observer and only
        /// swaps the command type.
        /// </summary>
        public void RegisterCommand(string notificationName, Type commandType)
        {
            RemoveCommand(notificationName);
            m_commands[notificationName] = commandType;
            AddObserver(notificationName, commandType);
        }

        public void RemoveCommand(string notificationName)
        {
            Type commandType;
            if (m_commands.TryGetValue(notificationName, out commandType))
            {
                m_observers[notificationName].Remove(commandType);
                m_commands.Remove(notificationName);
            }
        }

        public void RegisterProxy(IProxy proxy)
        {
            m_proxies[proxy.ProxyName] = proxy;
            proxy.OnRegister();
        }

        public IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy;
            m_proxies.TryGetValue(proxyName, out proxy);
            return proxy;
        }

        public IProxy RemoveProxy(string proxyName)
        {
            IProxy proxy = RetrieveProxy(proxyName);
            if (proxy != null)
            {
                m_proxies.Remove(proxyName);
                proxy.OnRemove();
            }
            return proxy;
        }

        public void RegisterMediator(IMediator mediator)
        {
            // A name already registered keeps its first mediator.
            if (m_mediators.ContainsKey(mediator.MediatorName))
            {
                return;
            }
            m_mediators[mediator.MediatorName] = mediator;
            foreach (string name in mediator.ListNotificationInterests())
            {
                AddObserver(name, mediator);
            }
            mediator.OnRegister();
        }

        public IMediator RetrieveMediator(string mediatorName)
        {
            IMediator mediator;
            m_mediators.TryGetValue(mediatorName, out mediator);
            return mediator;
        }

        public IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator = RetrieveMediator(mediatorName);
            if (mediator != null)
            {
                foreach (List<object> observers in m_observers.Values)
                {
                    observers.Remove(mediator);
                }
                m_mediators.Remove(mediatorName);
                mediator.OnRemove();
            }
            return mediator;
        }

        public bool HasMediator(string mediatorName)
        {
            return m_mediators.ContainsKey(mediatorName);
        }

        public void SendNotification(string notificationName)
        {
            SendNotification(notificationName, null, null);
        }

        public void SendNotification(string notificationName, object body)
        {
            SendNotification(notificationName, body, null);
        }

        public void SendNotification(string notificationName, object body, string type)
        {
            List<object> observers;
            if (!m_observers.TryGetValue(notificationName, out observers))
            {
                return;
            }
            // The type argument is dropped here, because Notification keeps only the name and
            // body. PureMVC's Facade passes the type on in the notification it builds.
            INotification notification = new Notification(notificationName, body);
            // A copy, so observers may register or remove others while this one is delivered.
            foreach (object observer in observers.ToArray())
            {
                IMediator mediator = observer as IMediator;
                if (mediator != null)
                {
                    mediator.HandleNotification(notification);
                }
                else
                {
                    ((ICommand)Activator.CreateInstance((Type)observer)).Execute(notification);
                }
            }
        }

        private void AddObserver(string notificationName, object observer)
        {
            List<object> observers;
            if (!m_observers.TryGetValue(notificationName, out observers))
            {
                observers = new List<object>();
                m_observers[notificationName] = observers;
            }
            observers.Add(observer);
        }
    }
}
