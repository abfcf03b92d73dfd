/*
 * Each frame, enables this object's renderer only while the assigned Sky reports day; without a
 * Sky reference the component disables itself.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RenderAtDay : MonoBehaviour 
{
    public Sky sky;

    protected void OnEnable()
    {
        if (!sky)
        {
            Debug.LogError("Sky instance reference not set. Disabling script.");
            enabled = false;
        }
    }

    protected void Update()
    {
        renderer.enabled = sky.IsDay;
    }
}
