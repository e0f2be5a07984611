/*
 * View for the room-search panel: it finds the room-ID input field and lets the mediator attach
 * and later remove end-edit callbacks.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace FishRun
{
    public class SearchRoomUI : UIBase
    {
        public const string RESOURCE_NAME = "SearchRoomUI";
        private InputField searchId;

        public SearchRoomUI() { }

        public override void InitUI()
        {
            base.InitUI();
            searchId = GetCom<InputField>("InputRoomId");
        }

        public void RigisterInputCall(UnityAction<string> call)
        {
            // Both methods do nothing while the "InputRoomId" child has not been found, which is
            // the case before InitUI runs.
            if(searchId)
                searchId.onEndEdit.AddListener(call);
        }

        public void RemoveInputCall()
        {
            if(searchId)
            {
                // Drops every onEndEdit listener, not only the one that was added, and blanks the
                // text.
                searchId.onEndEdit.RemoveAllListeners();
                searchId.text = string.Empty;
            }
        }
    }
}
