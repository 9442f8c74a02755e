using UnityEngine;

/// <summary>
/// UIViewport: This script is attached to any camera with an orthographic projection that will be used
/// as another camera's viewport. There is a set cap for the orthographic size -- it can reach fullSize
/// only when the anchors are spread far enough apart.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// Source camera used to determine the region to render into the texture.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Top-left and bottom-right anchor points. Should be relatively positioned to the source camera.
    /// </summary>

    public Transform topLeft;
    public Transform bottomRight;

    /// <summary>
    /// The orthographic size will correspond to this when both anchors are separated by the screen height.
    /// </summary>

    public float fullSize = 1f;

    private Camera mCam;

    void Start ()
    {
        // LateUpdate relies on sourceCamera being set, so it falls back to Camera.main when left
        // empty.
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so the rect starts at the bottom-right anchor's y. With an
            // 800-pixel screen, tl.y 600 and br.y 200 give y 0.25 and height 0.5.
            Rect rect = new Rect(tl.x / Screen.width,
                                 br.y / Screen.height,
                                (br.x - tl.x) / Screen.width,
                                (tl.y - br.y) / Screen.height);

            // The size scales with the rect's height fraction. A height of 0.5 with fullSize 1
            // gives an orthographic size of 0.5.
            float size = fullSize * rect.height;

            // The comparisons stop LateUpdate from rewriting unchanged camera properties every
            // frame.
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
