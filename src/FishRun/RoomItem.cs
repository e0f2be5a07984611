/*
 * One player slot in a room: SetData shows the player's name and marks the local player with
 * yellow text and the self head icon in place of the normal one.
 */
using UnityEngine.UI;
using Config;
using PureMVC.Interfaces;
using AutoGen;
using Framework.Network;
using UnityEngine;

namespace FishRun
{
    public class RoomItem : UIBase
    {
        public new const string RESOURCE_NAME = "RoomItem";

        private Text playerNameText;
        private Color normalColor;
        private GameObject head;
        private GameObject headSelf;

        public override void InitUI()
        {
            playerNameText = GetCom<Text>("PlayerName");
            head = GetObj("Head");
            headSelf = GetObj("HeadSelf");
            // The prefab's text color is kept so that non-local players get it back when a slot is
            // reused; InitUI must run before SetData.
            normalColor = playerNameText.color;
        }

        public void SetId(int id)
        {
            playerNameText.text = id.ToString();
        }

        void SetName(string name)
        {
            playerNameText.text = name;
        }

        internal void SetData(RoomPlayerData player, bool isSelf)
        {
            SetName(player.PlayerData.PlayerName);
            playerNameText.color = isSelf ? Color.yellow : normalColor;
            head.SetActive(!isSelf);
            headSelf.SetActive(isSelf);
        }
    }
}
