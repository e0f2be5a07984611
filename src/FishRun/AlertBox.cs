/*
 * Opens the shared alert dialog on the top UI layer through UIManager and fills it. The overload
 * taking a plain Action gives a one-button dialog; the one taking Action<bool> gives confirm and
 * cancel buttons.
 */
using System;
using UnityEngine;

namespace FishRun
{
    public class AlertBox
    {
        public AlertBox()
        {
        }

        public void Alert(string content)
        {
            // With an empty title and no action, this resolves to the one-button overload.
            Alert(string.Empty, content);
        }

        public void Alert(string title, string content, Action action = null, string confirm = "确定")
        {
            var view = UIManager.Show<AlertUI,AlertMediator>(UILayer.TOP_LAYER,true);
            view.ShowWithOneBtn(title, content, action, confirm);
             
        }
        public void Alert(string title, string content, Action<bool> action, string confirm = "确定", string cancel = "取消" )
        {

            var view = UIManager.Show<AlertUI, AlertMediator>(UILayer.TOP_LAYER, true);
            view.ShowWithTwoBtn(title, content, action, confirm, cancel);
        }
    }
}
