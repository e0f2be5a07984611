/*
 * Plain view for the tourist-login screen, with no extra setup beyond the base initialization.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class TouristLoginUI : UIBase
    {
        public const string RESOURCE_NAME = "TouristLoginUI";

        public TouristLoginUI() { }

        public override void InitUI()
        {
            base.InitUI();
        }
    }
}
