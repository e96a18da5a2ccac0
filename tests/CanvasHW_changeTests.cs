/*
 * Each test builds a User and a Canvas with a starting scale of (2, 1, 3) and sends Start. Each
 * frame sets the static screen size, sends Update and returns the scale. The tests expect only y
 * to change, to 0.675, and only for the mobile build once the screen is wide enough. After that
 * they expect no further change.
 */
using UnityEngine;
using Xunit;

// Screen is static: every test that sets it stays in this class, so none run at the same time.
public class CanvasHW_changeTests
{
    private static GameObject Canvas(bool mobileVersion)
    {
        GameObject user = new GameObject("User");
        user.AddComponent<User>().Mobile_Version = mobileVersion;
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<CanvasHW_change>().User = user;
        // Non-unit x and z show that only y is rewritten.
        canvas.transform.localScale = new Vector3(2f, 1f, 3f);
        canvas.SendMessage("Start");
        return canvas;
    }

    private static Vector3 Frame(GameObject canvas, int width, int height)
    {
        Screen.SetResolution(width, height, false);
        canvas.SendMessage("Update");
        return canvas.transform.localScale;
    }

    [Fact]
    public void MobileWideScreenStretchesY()
    {
        // 0.675 is 1080 / 1600, the width over the height of this frame.
        Assert.Equal(new Vector3(2f, 0.675f, 3f), Frame(Canvas(true), 1080, 1600));
    }

    [Fact]
    public void DesktopVersionKeepsScale()
    {
        Assert.Equal(new Vector3(2f, 1f, 3f), Frame(Canvas(false), 1080, 1600));
    }

    [Fact]
    public void ScaleChangesOnlyOnceAndOnlyWhenWideEnough()
    {
        GameObject canvas = Canvas(true);
        // At 1000 by 1600 the scale is expected to stay at 1. The later 1600 by 1000 frame is
        // expected to keep 0.675 rather than rescale.
        Assert.Equal(new Vector3(2f, 1f, 3f), Frame(canvas, 1000, 1600));
        Assert.Equal(new Vector3(2f, 0.675f, 3f), Frame(canvas, 1080, 1600));
        Assert.Equal(new Vector3(2f, 0.675f, 3f), Frame(canvas, 1600, 1000));
    }
}
