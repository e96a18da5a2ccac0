/*
 * Each test gets a fresh scene, because xUnit builds a new instance of the class for every test.
 * The scene holds a camera with one child renderer, a closed palette and a map of three children,
 * each with a label. The scene is wired into BackDrop_ColorChange and then receives Start. The
 * tests send the same messages the UI would. They then read back the camera background, the
 * BlackGround flag, the palette's active state and the line and label colours.
 */
using UnityEngine;
using Xunit;

public class BackDrop_ColorChangeTests
{
    private readonly GameObject mainCamera = new GameObject("Main Camera");
    private readonly GameObject cameraChild = new GameObject("Camera child");
    private readonly GameObject palette = new GameObject("Color palette");
    private readonly GameObject map = new GameObject("NuclideMap");
    private readonly BackDrop_ColorChange backDrop;

    public BackDrop_ColorChangeTests()
    {
        mainCamera.AddComponent<Camera>();
        cameraChild.AddComponent<Renderer>();
        // Parenting under the camera makes this renderer the camera's first child, which
        // StartHidesTheFirstChildsRenderer expects to be disabled once Start has run in this
        // constructor.
        cameraChild.transform.SetParent(mainCamera.transform);
        // The palette starts inactive so that the first Open_Close_ColorPalette is expected to
        // open it and the second to close it again.
        palette.SetActive(false);
        // The first and last line names that ChangeLineColor looks for, and one child that is no line.
        foreach (string name in new[] { "Z line -100", "N line 250", "Legend" })
        {
            GameObject line = new GameObject(name);
            line.AddComponent<LineRenderer>();
            line.transform.SetParent(map.transform);
            GameObject label = new GameObject(name + " label");
            label.AddComponent<TextMesh>();
            label.transform.SetParent(line.transform);
        }
        // The component is added only after the scene exists, and its three fields are set before
        // Start is sent, so Start sees the whole scene.
        backDrop = mainCamera.AddComponent<BackDrop_ColorChange>();
        backDrop.Main_Camera = mainCamera;
        backDrop.Color_palette = palette;
        backDrop.NuclideMap_obj = map;
        mainCamera.SendMessage("Start");
    }

    /// <summary>
    /// Reads the camera component on every access, so each assertion sees the colour as it is after
    /// the last message.
    /// </summary>
    private Color Backdrop { get { return mainCamera.GetComponent<Camera>().backgroundColor; } }

    /// <summary>
    /// Checks only children 0 and 1, the two line names. For each line it checks the material
    /// colour and the colour of the label at child index 0. The expected colour is opaque, since
    /// the three-argument constructor sets alpha 1. Color has no Equals of its own, so struct
    /// equality compares the four floats exactly: 0.8f must match bit for bit.
    /// </summary>
    private void AssertLines(float grey)
    {
        Color expected = new Color(grey, grey, grey);
        for (int i = 0; i < 2; i++)
        {
            Transform line = map.transform.GetChild(i);
            Assert.Equal(expected, line.GetComponent<LineRenderer>().material.color);
            Assert.Equal(expected, line.GetChild(0).GetComponent<TextMesh>().color);
        }
    }

    [Fact]
    public void StartHidesTheFirstChildsRenderer()
    {
        Assert.False(cameraChild.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void OpenCloseColorPaletteOpensThenCloses()
    {
        mainCamera.SendMessage("Open_Close_ColorPalette");
        Assert.True(palette.activeSelf);
        mainCamera.SendMessage("Open_Close_ColorPalette");
        Assert.False(palette.activeSelf);
    }

    [Fact]
    public void DefaultColorIsGreyWithLightLines()
    {
        // Cleared first so that the later assertion shows the default button setting the flag, not
        // a value left over from Start.
        backDrop.BlackGround = false;
        mainCamera.SendMessage("ChangeColortoDefault");
        Assert.Equal(new Color(108f / 255f, 108f / 255f, 108f / 255f), Backdrop);
        Assert.True(backDrop.BlackGround);
        AssertLines(0.8f);
    }

    [Fact]
    public void CustomColorDropsAlphaAndDarkensLines()
    {
        // Goes in with alpha 0.3 and is expected back with alpha 1, with the three channels
        // unchanged.
        mainCamera.SendMessage("SetCustomColor", new Color(0.9f, 0.2f, 0.1f, 0.3f));
        Assert.Equal(new Color(0.9f, 0.2f, 0.1f, 1f), Backdrop);
        Assert.False(backDrop.BlackGround);
        AssertLines(0.3f);
    }

    [Fact]
    public void PresetButtonsRecolourLinesToSuit()
    {
        // ChangeColor_6 is expected to give black with BlackGround true and light lines (0.8), and
        // ChangeColor_1 to give white with BlackGround false and dark lines (0.3).
        mainCamera.SendMessage("ChangeColor_6");
        Assert.Equal(new Color(0f, 0f, 0f), Backdrop);
        Assert.True(backDrop.BlackGround);
        AssertLines(0.8f);

        mainCamera.SendMessage("ChangeColor_1");
        Assert.Equal(new Color(1f, 1f, 1f), Backdrop);
        Assert.False(backDrop.BlackGround);
        AssertLines(0.3f);

        // Dark red after a light backdrop, then light red after a dark one.
        mainCamera.SendMessage("ChangeColor_10");
        AssertLines(0.8f);
        mainCamera.SendMessage("ChangeColor_8");
        AssertLines(0.3f);
    }

    [Fact]
    public void ChannelAtTheCutOffLeavesMidGreyAndBlackGround()
    {
        backDrop.BlackGround = false;
        // The red channel sits exactly at 120/255, about 0.47, with the flag preset false. The
        // expected result is neither 0.8 nor 0.3 but a 0.5 grey, and the flag stays unchanged.
        mainCamera.SendMessage("SetCustomColor", new Color(120f / 255f, 0.1f, 0.1f));
        Assert.False(backDrop.BlackGround);
        AssertLines(0.5f);
    }

    [Fact]
    public void ChildrenThatAreNoLinesOrNoLabelsAreLeftAlone()
    {
        GameObject marker = new GameObject("Marker");
        // SetParent appends, so this marker without LineRenderer or TextMesh becomes child 1 of
        // the first line, and its label stays at index 0 for AssertLines.
        marker.transform.SetParent(map.transform.GetChild(0));
        mainCamera.SendMessage("ChangeColor_6");
        Transform legend = map.transform.GetChild(2);
        // Legend is expected to keep the stubs' default white (1, 1, 1), so its renderer and its
        // label are untouched even by a dark preset.
        Assert.Equal(new Color(1f, 1f, 1f), legend.GetComponent<LineRenderer>().material.color);
        Assert.Equal(new Color(1f, 1f, 1f), legend.GetChild(0).GetComponent<TextMesh>().color);
        AssertLines(0.8f);
    }
}
