/*
 * Registers the five Battle.Submit* notification names against the command classes that send the
 * matching battle messages to the server.
 */
using UnityEngine;
using PureMVC.Patterns;
using System.Net.Sockets;
using AutoGen;
using Framework.Network;

namespace FishRun
{
    public class BattleBinder : BinderBase
    {
        protected override void BindCommands()
        {
            RegisterCommand("Battle.SubmitStartBattle", typeof(StartBattleCommand));
            RegisterCommand("Battle.SubmitResourceLoaded", typeof(ResourceLoadedCommand));
            RegisterCommand("Battle.SubmitEndBattle", typeof(EndBattleCommand));
            RegisterCommand("Battle.SubmitExitBattle", typeof(ExitBattleCommand));
            RegisterCommand("Battle.SubmitSyncData", typeof(DataSyncCommand));
        }
    }
}
