/*
 * Sets this object's renderer material to the RenderQ queue once, at Start.
 */
using UnityEngine;

public class ModifyRenderQ: MonoBehaviour
{
    public int RenderQ = 3000;

    void Start()
    {
        var render = GetComponent<Renderer>();
        if (render != null && render.material != null)
        {
            render.material.renderQueue = RenderQ;
        }
    }
}
