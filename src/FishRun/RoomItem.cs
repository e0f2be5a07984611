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

        private Text playerId;
        private Color normalColor;
        private GameObject head;
        private GameObject headSelf;

        public override void InitUI()
        {
            playerId = GetCom<Text>("PlayerName");
            head = GetObj("Head");
            headSelf = GetObj("HeadSelf");
            // The prefab's text colour is captured here so rows that are not the player's own get
            // it back.
            normalColor = playerId.color;
        }

        public void SetId(int id)
        {
            playerId.text = id.ToString();
        }

        void SetName(string name)
        {
            playerId.text = name;
        }

        internal void SetData(RoomPlayerData player, bool isSelf)
        {
            SetName(player.PlayerData.PlayerName);
            playerId.color = isSelf ? Color.yellow : normalColor;
            // The player's own row shows a separate head image.
            head.SetActive(!isSelf);
            headSelf.SetActive(isSelf);
        }
    }
}
