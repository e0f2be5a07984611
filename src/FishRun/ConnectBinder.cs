/*
 * Registers the three Connect.* notifications against the commands that open the server connection
 * and handle its success or failure.
 */
using UnityEngine;
using PureMVC.Patterns;
using System.Net.Sockets;
using AutoGen;
using Framework.Network;
using Framework.Message;
using Framework.Message.Msg;

namespace FishRun
{
    public class ConnectBinder : BinderBase
    {
        protected override void BindCommands()
        {
            RegisterCommand("Connect.Ready", typeof(ConnectCommand));
            RegisterCommand("Connect.Success", typeof(ConnectSuccessCommand));
            RegisterCommand("Connect.Failed", typeof(ConnectFailedCommand));
        }
    }
}
