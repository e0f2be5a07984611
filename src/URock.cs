/*
 * UGrass tints the material instance of its first child renderer half transparent and sets the
 * shader's _Underneath value while translucent; URock has no members.
 */
using UnityEngine;
using Entitas;

public class UGrass : MonoBehaviour
{
    private Material mat;
    // Use this for initialization
    void Start()
    {
        Renderer _render = GetComponentInChildren<Renderer>();
        if (_render)
        {
            mat = _render.material;
        }
    }


    public void SetGrassTranslucence(bool isTrue)
    {
        // Nothing changes before Start has cached the material or when no child renderer exists.
        if (mat)
        {
            mat.SetInt("_Underneath", isTrue ? 1 : 0);
            mat.color = isTrue ? new Color(1, 1, 1, 0.5f) : Color.white;
        }
    }
}
public class URock : MonoBehaviour
{
}
