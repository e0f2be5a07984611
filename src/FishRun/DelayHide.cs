using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    /// <summary>
    /// A tip label: shown with Hide = false, it hides itself after delay seconds.
    /// </summary>
    public class DelayHide : MonoBehaviour
    {
        public float delay = 2f;
        private float _left;

        public bool Hide
        {
            set
            {
                gameObject.SetActive(!value);
                _left = delay;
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
