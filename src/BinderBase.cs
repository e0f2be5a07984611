/*
 * Base for classes that map notifications to commands: its constructor calls BindCommands, which
 * subclasses implement with RegisterCommand.
 */
using System;
using UnityEngine;

public abstract class BinderBase {
    public BinderBase() {
        BindCommands();
    }

    protected abstract void BindCommands();
    protected void RegisterCommand(string notificationName, Type commandType) {
        AppFacade.RegisterCommand(notificationName, commandType);
    }
}
