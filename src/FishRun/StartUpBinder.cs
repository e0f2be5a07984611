/*
 * Binds Game.StartUp to StartupCommand and Game.EnterGame to EnterGameCommand.
 */
using UnityEngine;
using PureMVC.Patterns;

namespace FishRun
{
    public class StartUpBinder : BinderBase
    {
        protected override void BindCommands()
        {
            RegisterCommand("Game.StartUp", typeof(StartupCommand));
            RegisterCommand("Game.EnterGame", typeof(EnterGameCommand));
        }
    }
}
