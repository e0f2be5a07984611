/*
 * Forwards Unity's per-frame Update to Main.Update, which drives every registered process.
 */
using UnityEngine;

public class UpdateBehaviour : MonoBehaviour {
    private void Update() {
        Main.Update();
    }
}
