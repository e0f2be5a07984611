/*
 * Shows the room screen once the scene has been created. On destroy it unloads unused assets and
 * forces a garbage collection.
 */
using framework;
using UnityEngine;

namespace FishRun
{
    public class RoomScene : SceneBase
    {
        public RoomScene()
        {
        }

        protected override void OnCreate()
        {
            SetHostScene();
        }

        protected override void OnDestroy()
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        protected override void OnCreateComplete()
        {
            UIManager.Show<RoomUI, RoomMediator>(UILayer.BASE_LAYER, true);
        }
    }
}
