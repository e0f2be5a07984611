/*
 * Each LateUpdate, the camera copies the target's x and y while keeping its own z depth.
 */
using UnityEngine;

namespace Simulate
{
    public class CameraMove : MonoBehaviour
    {
        public Transform target;

        private void LateUpdate()
        {
            transform.position = new Vector3(target.position.x, target.position.y, transform.transform.position.z);
        }
    }
}
