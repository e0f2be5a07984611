/*
 * Plain view for the token-login screen, with no extra setup beyond the base initialization.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class TokenLoginUI : UIBase
    {
        public const string RESOURCE_NAME = "TokenLoginUI";

        public TokenLoginUI() { }

        public override void InitUI()
        {
            base.InitUI();
        }
    }
}
