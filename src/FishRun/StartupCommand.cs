using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AutoGen;
using Framework.Utils;

namespace FishRun
{
    public class StartupCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            // Proxies must be registered here before any command retrieves them through AppFacade.
            // UserProxy comes first: in LOCAL mode RoomProxy's constructor reads it.
            Facade.RegisterProxy(new UserProxy());
            Facade.RegisterProxy(new RoomProxy());
        }
    }
}
