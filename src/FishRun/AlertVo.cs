/*
 * Holds an alert's title and content text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class AlertVo
    {
        public string title;
        public string content;

        public AlertVo()
        {

        }
    }
}
