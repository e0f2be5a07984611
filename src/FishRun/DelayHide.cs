using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    /// <summary>
    /// A tip label: shown with Hide = false, it hides itself after 2 seconds.
    /// </summary>
    public class DelayHide : MonoBehaviour
    {
        private float _left;

        public bool Hide
        {
            set
            {
                gameObject.SetActive(!value);
                _left = 2f;
            }
        }

        public string TextContent
        {
            set { GetComponentInChildren<Text>(true).text = value; }
        }

        private void Update()
        {
            _left -= Time.deltaTime;
            if (_left <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
