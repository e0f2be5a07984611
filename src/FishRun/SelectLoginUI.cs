/*
 * Plain view for the login-choice screen, with no extra setup beyond the base initialization.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class SelectLoginUI : UIBase
    {
        public const string RESOURCE_NAME = "SelectLoginUI";

        public SelectLoginUI() { }

        public override void InitUI()
        {
            base.InitUI();
        }
    }
}
