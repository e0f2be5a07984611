/*
 * Holds the commands bound to the battle submit notifications; each builds one client-to-server
 * battle message and sends it through NetworkManager. Three of them send an empty request.
 * EndBattleCommand attaches every player's score, and DataSyncCommand reports each player's
 * position and mana at the current logic frame.
 */
using UnityEngine;
using Entitas;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Framework.Network;
using AutoGen;

namespace FishRun
{
    public class StartBattleCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.Log("start battle");
            CSStartBattle csStartBattle = new CSStartBattle();
            NetworkManager.Instance.SendMsgToServer(csStartBattle);
        }
    }

    public class ResourceLoadedCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.Log("resource loaded");
            CSResourceLoaded csResourceLoaded = new CSResourceLoaded();
            NetworkManager.Instance.SendMsgToServer(csResourceLoaded);
        }
    }

    public class EndBattleCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.Log("end battle");
            BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
            CSEndBattle csEndBattle = new CSEndBattle();
            // Creates one EndScoreData per entry of SortPlayers, in that list's order, pairing
            // UserId with ParagraphAwardScore.
            csEndBattle.ScoreData = battleProxy.SortPlayers.ConvertAll(r => { return new EndScoreData() { Userid = r.UserId, Score = r.ParagraphAwardScore }; });
            NetworkManager.Instance.SendMsgToServer(csEndBattle);
        }
    }

    public class ExitBattleCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.Log("exit battle");
            CSExitBattle sendMessage = new CSExitBattle();
            NetworkManager.Instance.SendMsgToServer(sendMessage);
        }
    }

    public class DataSyncCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            CSDataSync csDataSync = new CSDataSync();
            // The report is tagged with LockStepManager's logic frame index, which counts the
            // frames advanced through FrameManager.
            csDataSync.FrameIndex = SingletonMono<LockStep.LockStepManager>.Instance.LogicFrameIndex;
            csDataSync.Data = new System.Collections.Generic.List<int>();
            IGroup<GameEntity> playerGroup = Contexts.sharedInstance.game.GetGroup(GameMatcher.Player);
            System.Text.StringBuilder posBuilder = new System.Text.StringBuilder(string.Format("frameIndex:{0},", csDataSync.FrameIndex));
            GameEntity[] players = playerGroup.GetEntities();

            // Sorting by id keeps the triplets in a fixed player order, independent of the order
            // in which the group enumerates its entities.
            System.Array.Sort(players, (a, b) => { return a.id.value.CompareTo(b.id.value); });
            for (int i = 0; i < players.Length; i++)
            {
                GameEntity player = players[i];
                int posX = 0;
                int posY = 0;
                int mana = 0;
                // Players without a controlled character still add three zeros, so every player
                // takes exactly three slots in Data.
                if (player.hasControlledCharacter)
                {
                    // Positions are scaled by 1000 and truncated toward zero, so x = 1.2345
                    // becomes 1234 and x = -0.0009 becomes 0.
                    posX = (int)(player.controlledCharacter.value.position.value.x * 1000);
                    posY = (int)(player.controlledCharacter.value.position.value.y * 1000);
                    mana = player.controlledCharacter.value.mana.value;
                    posBuilder.Append(string.Format("[x:{0},y:{1}],", posX, posY));
                }
                csDataSync.Data.Add(posX);
                csDataSync.Data.Add(posY);
                csDataSync.Data.Add(mana);
            }
            NetworkManager.Instance.SendMsgToServer(csDataSync);
        }
    }
}
