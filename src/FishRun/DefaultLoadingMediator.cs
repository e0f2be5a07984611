/*
 * Wraps a DefaultLoadingUI. On construction it initialises the view, shows one of five loading
 * images picked at random, then starts the animated loading text.
 */
using System;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace FishRun
{
    public class DefaultLoadingMediator : Mediator
    {
        new public const string NAME = "DefaultLoadingMediator";

        private DefaultLoadingUI _ui;
        public DefaultLoadingMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (DefaultLoadingUI)viewComponent;
            _ui.InitUI();

            RandomShowLoadingImg();
            ShowLoadingText();
        }

        private void RandomShowLoadingImg()
        {
            // The integer overload of Random.Range excludes its upper bound, so the index is 1 to
            // 5; 5, for example, loads loading_5.
            _ui.ShowLoadingImage(UnityEngine.Random.Range(1, 6));
        }
        private void ShowLoadingText()
        {
            _ui.ShowLoadingText();
        }
    }
}
