/*
 * Tests UIViewport, which sets a camera's rect and orthographic size from two anchor transforms,
 * and the sprite type a tiled sprite reports. The tests set screen size and Camera.main by hand
 * and send Start and LateUpdate themselves, as the engine would.
 */
using UnityEngine;
using Xunit;

public class UITests
{
    private static UIViewport Viewport(Camera camera, Vector3 topLeft, bool bothAnchors)
    {
        UIViewport viewport = camera.gameObject.AddComponent<UIViewport>();
        // With the 0.5 high rect below, a fullSize of 2 yields an orthographic size of 1.
        viewport.fullSize = 2f;
        viewport.topLeft = new GameObject().transform;
        viewport.topLeft.position = topLeft;
        if (bothAnchors)
        {
            viewport.bottomRight = new GameObject().transform;
            viewport.bottomRight.position = new Vector3(900, 200, 0);
        }
        return viewport;
    }

    [Fact]
    public void TheViewportFollowsItsAnchorsThroughTheMainCamera()
    {
        Screen.width = 1000;
        Screen.height = 800;
        Camera.main = new GameObject().AddComponent<Camera>();
        Camera camera = new GameObject().AddComponent<Camera>();
        Viewport(camera, new Vector3(100, 600, 0), true);

        camera.gameObject.SendMessage("Start");
        camera.gameObject.SendMessage("LateUpdate");

        // For the anchors (100, 600) and (900, 200) on a 1000 by 800 screen: x = 100/1000 = 0.1, y
        // = 200/800 = 0.25, width = 800/1000 = 0.8, height = 400/800 = 0.5.
        Assert.Equal(new Rect(0.1f, 0.25f, 0.8f, 0.5f), camera.rect);
        Assert.Equal(1f, camera.orthographicSize);
    }

    [Fact]
    public void WithAnAnchorMissingTheCameraIsLeftAlone()
    {
        Screen.width = 1000;
        Screen.height = 800;
        Camera.main = new GameObject().AddComponent<Camera>();
        Camera camera = new GameObject().AddComponent<Camera>();
        // The rect and size are set beforehand so the test can show that LateUpdate left them
        // unchanged when bottomRight is missing.
        camera.rect = new Rect(0, 0, 1, 1);
        camera.orthographicSize = 5f;
        Viewport(camera, new Vector3(100, 600, 0), false);

        camera.gameObject.SendMessage("Start");
        camera.gameObject.SendMessage("LateUpdate");

        Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);
        Assert.Equal(5f, camera.orthographicSize);
    }

    [Fact]
    public void ATiledSpriteReportsTiledWhereASlicedSpriteReportsSliced()
    {
        // UITiledSprite can be held as a UISlicedSprite, yet its type reports Tiled, not Sliced.
        UISlicedSprite tiled = new GameObject().AddComponent<UITiledSprite>();
        UISlicedSprite sliced = new GameObject().AddComponent<UISlicedSprite>();

        Assert.Equal(UISlicedSprite.Type.Tiled, tiled.type);
        Assert.Equal(UISlicedSprite.Type.Sliced, sliced.type);
    }
}
