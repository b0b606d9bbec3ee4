/*
 * Renders this camera with XRayShader for objects matching the XRay tag, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class XRayReplacement : MonoBehaviour
{
    public Shader XRayShader;

    private void OnEnable()
    {
        GetComponent<Camera>().SetReplacementShader(XRayShader, "XRay");
    }

}
