/*
 * One selectable server row. InitUI finds its toggle and text fields, and SetData fills them from
 * an IpConfig and puts the toggle into the list's shared group.
 */
using UnityEngine;
using Framework.MVVMFrame;
using UnityEngine.UI;

namespace FishRun
{
    public class GateWayItem : UIBase
    {
        public new const string RESOURCE_NAME = "GateWayItem";

        public Toggle toggle;
        Text note;
        Text ip;
        Text port;

        IpConfig config;

        public GateWayItem():base()
        {
            
        }
        public override void InitUI()
        {
            toggle = GetCom<Toggle>(RESOURCE_NAME);
            note = GetCom<Text>("Note");
            ip = GetCom<Text>("Ip");
        }

        public void SetData(IpConfig config,ToggleGroup group)
        {
            // A null config changes nothing, so the row keeps its previous data and group.
            if(config!=null)
            {
                this.config = config;
                note.text = config.Note;
                ip.text = config.Ip;
                // Sharing one ToggleGroup lets GateWayUI find this row's toggle among the group's
                // active toggles and map it back to an ID.
                toggle.group = group;
            }
        }
    }
}
