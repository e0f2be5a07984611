/*
 * Sends a newbie into a tutorial battle on a local server and sends everyone else to the main
 * scene.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Framework.Network;

namespace FishRun
{
    public class EnterGameCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
            if (userProxy.IsNewbie)
            {
                NewBieController.Instance.InitNewBieTask(true);
                // The local server is created before Battle.SubmitStartBattle is sent, and that
                // command sends its start message through NetworkManager.
                NetworkManager.Instance.CreateLocalServer();
                SendNotification("Battle.SubmitStartBattle");
            }
            else
            {
                Main.ChangeScene<MainScene>();
            }
        }
    }
}
