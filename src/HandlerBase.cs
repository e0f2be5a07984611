/*
 * Base for message handlers: its constructor calls RegisterMessages, where subclasses bind message
 * ids to callbacks on the MessageDispatcher singleton and can forward results as AppFacade
 * notifications.
 */
using Framework;
using System;
using UnityEngine;

public abstract class HandlerBase {
    public HandlerBase() {
        RegisterMessages();
    }

    protected void RegisterMessage(int msgId, Action<IMessage> callback) {
        Singleton<Framework.Message.MessageDispatcher>.Instance.RegistMessage(msgId, callback);
    }

    protected void SendNotification(string notificationName, object body = null, string type = null) {
        AppFacade.SendNotification(notificationName, body, type);
    }

    protected abstract void RegisterMessages();
}
