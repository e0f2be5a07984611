/*
 * View for the logout step with no widgets of its own; InitUI only runs the base setup.
 */
using Framework.MVVMFrame;

namespace FishRun
{
    public class LogoutUI : UIBase
    {
        public new const string RESOURCE_NAME = "LogoutUI";
        public LogoutUI() : base()
        {

        }
        public override void InitUI()
        {
            base.InitUI();
        }
    }
}
