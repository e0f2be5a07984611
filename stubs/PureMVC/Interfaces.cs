// Replacement for the PureMVC library: the interfaces the game's facade, mediators, proxies and commands use.
using System;
using System.Collections.Generic;

namespace PureMVC.Interfaces
{
    /// <summary>
    /// Unlike PureMVC's INotification, this one has no Type and its Body is read-only, so handlers
    /// cannot read a notification's type.
    /// </summary>
    public interface INotification
    {
        string Name { get; }
        object Body { get; }
    }

    public interface INotifier
    {
        void SendNotification(string notificationName);
        void SendNotification(string notificationName, object body);
        void SendNotification(string notificationName, object body, string type);
    }

    public interface ICommand
    {
        void Execute(INotification notification);
    }

    public interface IProxy
    {
        string ProxyName { get; }
        void OnRegister();
        void OnRemove();
    }

    public interface IMediator
    {
        string MediatorName { get; }
        object ViewComponent { get; }
        IList<string> ListNotificationInterests();
        void HandleNotification(INotification notification);
        void OnRegister();
        void OnRemove();
    }

    public interface IFacade : INotifier
    {
        void RegisterCommand(string notificationName, Type commandType);
        void RemoveCommand(string notificationName);
        void RegisterProxy(IProxy proxy);
        IProxy RetrieveProxy(string proxyName);
        IProxy RemoveProxy(string proxyName);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
        bool HasMediator(string mediatorName);
    }
}
