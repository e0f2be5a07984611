/*
 * Builds the server list under the Content object, which also carries the ToggleGroup, and keeps
 * one GateWayItem per config ID in items. A row is created once and refilled on later calls with
 * the same ID. The selection is read back by matching the group's active toggles against each
 * row's toggle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Framework.MVVMFrame;
using UnityEngine.UI;

namespace FishRun
{
    public class GateWayUI : UIBase
    {
        public new const string RESOURCE_NAME = "GateWay";

        Transform itemParent;

        ToggleGroup toggleGroup;
        private Dictionary<int, GateWayItem> items = new Dictionary<int, GateWayItem>();
        public GateWayUI():base()
        {
            
        }
        public override void InitUI()
        {
            base.InitUI();
            itemParent = GetCom<Transform>("Content");
            toggleGroup = GetCom<ToggleGroup>("Content");
        }

        /// <summary>
        /// 设置IP
        /// </summary>
        /// <param name="config">IP配置</param>
        public void SetIPItem(IpConfig config)
        {
            GateWayItem item = null;
            if(!items.ContainsKey(config.ID))
            {
                // Created, initialised and parented only the first time an ID is seen. Later calls
                // for the same ID reuse this row and only refresh its data.
                item = UIManager.Create<GateWayItem>();
                item.InitUI();
                item.SetParent(itemParent);
                items.Add(config.ID, item);
            }else
            {
                item = items[config.ID];
            }

            // The item is named after its plain ID.
            item.gameObject.name = config.ID.ToString();
            item.SetData(config, toggleGroup);
        }

        public void SetSelectIp(int id)
        {
            if (items.ContainsKey(id))
            {
                // Turning on a toggle in a group makes the ToggleGroup switch the others off. An
                // unknown ID is ignored.
                items[id].toggle.isOn = true;
            }
        }

        /// <summary>
        /// Returns the ID of the item whose toggle is on, or -1 when no toggle is on.
        /// </summary>
        public int GetSelectIpConfigID()
        {
            IEnumerable<Toggle> toggles = toggleGroup.ActiveToggles();
            foreach (var toggle in toggles)
            {
                if (toggle.isOn)
                {
                    // Linear search over all rows, comparing toggle references and returning the
                    // first match. The cost grows with active toggles times rows.
                    foreach (var item in items)
                    {
                        if (item.Value.toggle == toggle)
                        {
                            return item.Key;
                        }
                    }
                }
            }
            return -1;
        }
    }
}
