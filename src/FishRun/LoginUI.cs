/*
 * View for the login screen with no widgets of its own; InitUI only runs the base setup.
 */
using UnityEngine;
using Framework.MVVMFrame;

namespace FishRun
{
    public class LoginUI : UIBase
    {
        public new const string RESOURCE_NAME = "LoginUI";
        public LoginUI() : base()
        {
            
        }
        public override void InitUI()
        {
            base.InitUI();
        }
    }
}
