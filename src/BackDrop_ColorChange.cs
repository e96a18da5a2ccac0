/*
 * Sets the background colour of the Camera on this GameObject to a fixed preset, a default grey or
 * a colour passed in, and then recolours the grid lines and their text labels under NuclideMap_obj
 * so they contrast with it. Every colour setter writes Camera.backgroundColor first and then calls
 * ChangeLineColor, which reads that colour back, picks light or dark grey and records the choice
 * in BlackGround. A separate toggle shows and hides the palette object, tracking its state in a
 * private flag rather than reading the object's active state.
 */
using UnityEngine;

/// <summary>
/// Every colour method calls GetComponent&lt;Camera&gt;(), so this script must sit on a GameObject
/// that also has a Camera.
/// </summary>
public class BackDrop_ColorChange : MonoBehaviour
{
    public GameObject Main_Camera;
    /// <summary>
    /// Shown and hidden only through Open_Close_ColorPalette.
    /// </summary>
    public GameObject Color_palette;
    /// <summary>
    /// Only its direct children named "Z line &lt;n&gt;" or "N line &lt;n&gt;" are recoloured,
    /// along with any TextMesh on those children's own direct children.
    /// </summary>
    public GameObject NuclideMap_obj;
    /// <summary>
    /// ChangeLineColor sets this to true when all background channels are below its threshold and
    /// to false when any channel is above it. That result overwrites whatever the caller set,
    /// except when neither condition holds.
    /// </summary>
    public bool BlackGround = true;
    
    /// <summary>
    /// The palette's active state is never read back, so this flag stays correct only while this
    /// toggle is the only code that activates or deactivates the palette.
    /// </summary>
    private bool Color_palette_isOpen = false;
    // Start is called before the first frame update
    void Start()
    {
        // GetChild(0) needs at least one child under this object, or the call fails.
        transform.GetChild(0).GetComponent<Renderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Open_Close_ColorPalette()
    {
        // Makes the two branches exclusive. Without it, the first branch would close the palette
        // and set the flag to false, and the second branch would then reopen it in the same call.
        bool trigger = false;
        if (Color_palette_isOpen == true && trigger == false)
        {
            Color_palette.SetActive(false);
            Color_palette_isOpen = false;
            trigger = true;
        }
            
        
        if (Color_palette_isOpen == false && trigger == false)
        {
            Color_palette.SetActive(true);
            Color_palette_isOpen = true;
            trigger = true;
        }
           
    }

    /// <summary>
    /// Picks the line colour from the current camera background, then applies it to the
    /// LineRenderer material and the TextMesh labels of every matching grid line.
    /// </summary>
    bool ChangeLineColor()
    {
        // This 0.5 grey survives only if neither branch below fires, for example when one channel
        // equals the threshold exactly and no channel is above it. BlackGround then keeps the
        // value the caller set.
        float r = 0.5f;
        float g = 0.5f;
        float b = 0.5f;

        // 0.47058824 is about 120/255. All three channels must be strictly below it. With the
        // default 108/255 ≈ 0.424, for example, the lines become light grey 0.8.
        if (GetComponent<Camera>().backgroundColor.r < 0.47058824f && GetComponent<Camera>().backgroundColor.g < 0.47058824f && GetComponent<Camera>().backgroundColor.b < 0.47058824f)
        {
            r = 0.8f;
            g = 0.8f;
            b = 0.8f;
            BlackGround = true;
            Debug.Log("BlackGround");
        }
            
        // A single channel above the threshold is enough to choose dark lines. ChangeColor_26
        // (150,150,0) gives 0.588 for red and green, so the lines turn 0.3 grey even though blue
        // is 0. This branch and the one above cannot both fire.
        if (GetComponent<Camera>().backgroundColor.r > 0.47058824f || GetComponent<Camera>().backgroundColor.g > 0.47058824f || GetComponent<Camera>().backgroundColor.b > 0.47058824f)
        {
            r = 0.3f;
            g = 0.3f;
            b = 0.3f;
            BlackGround = false;
        }

        // Runs i = -100, -90, …, 250, which is 36 values. Lines whose suffix is outside this range
        // or not a multiple of 10 keep their old colour. Every value rescans all children, so the
        // cost is 36 × childCount name comparisons.
        for (int i = -100; i <= 250; i += 10)
        {
            for (int j = 0; j < NuclideMap_obj.transform.childCount; j++)
            {
                // Matching uses the exact name, so i = -30 matches only "Z line -30" or "N line
                // -30".
                if (NuclideMap_obj.transform.GetChild(j).name == ("Z line " + i) || NuclideMap_obj.transform.GetChild(j).name == ("N line " + i))
                {
                    // Any child whose name matches must carry a LineRenderer.
                    NuclideMap_obj.transform.GetChild(j).GetComponent<LineRenderer>().material.color = new Color(r, g, b);
                    for (int k = 0; k < NuclideMap_obj.transform.GetChild(j).childCount; k++)
                    {
                        TextMesh textmesh = NuclideMap_obj.transform.GetChild(j).GetChild(k).GetComponent<TextMesh>();
                        // Children without a TextMesh are skipped, so a line can hold other
                        // objects next to its labels.
                        if(textmesh != null)
                        {
                            textmesh.color = new Color(r, g, b);
                        }
                    }
                }
            }
        }
        // Returns true whatever was matched or recoloured.
        return true;
    }

    public void ChangeColortoDefault()
    {
        // 108/255 ≈ 0.424 in every channel is below the threshold, so ChangeLineColor also decides
        // BlackGround true and uses light lines.
        GetComponent<Camera>().backgroundColor = new Color(108f / 255f, 108f / 255f, 108f / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void SetCustomColor(Color color)
    {
        // The incoming alpha is discarded and the background is always opaque. BlackGround is left
        // for ChangeLineColor to derive.
        GetComponent<Camera>().backgroundColor = new Color(color.r, color.g, color.b, 1f);
        ChangeLineColor();
    }

    public void ChangeColor_1()
    {
        // Each preset gives channels on a 0–255 scale, divides them by 255, and gets alpha 1 from
        // the three-argument Color constructor. In every preset, the BlackGround value written
        // here agrees with what ChangeLineColor then derives.
        float r = 255f, g = 255f, b = 255f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_2()
    {
        float r = 200f, g = 200f, b = 200f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_3()
    {
        float r = 147f, g = 147f, b = 147f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_4()
    {
        float r = 95f, g = 95f, b = 95f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        // 95/255 ≈ 0.373 is below the threshold in all three channels, so the lines become light
        // grey.
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_5()
    {
        float r = 50f, g = 50f, b = 50f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_6()
    {
        float r = 0f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_7()
    {
        float r = 255f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        // Pure red has r = 1.0, above the threshold, so the lines turn dark even though green and
        // blue are zero.
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_8()
    {
        float r = 200f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_9()
    {
        float r = 150f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_10()
    {
        float r = 100f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        // 100/255 ≈ 0.392 is still below the threshold, so this darker red counts as a dark
        // background.
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_11()
    {
        float r = 50f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_12()
    {
        float r = 25f, g = 0f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_13()
    {
        float r = 0f, g = 255f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_14()
    {
        float r = 0f, g = 200f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_15()
    {
        float r = 0f, g = 150f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_16()
    {
        float r = 0f, g = 100f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_17()
    {
        float r = 0f, g = 50f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_18()
    {
        float r = 0f, g = 25f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_19()
    {
        float r = 0f, g = 0f, b = 255f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_20()
    {
        float r = 0f, g = 0f, b = 200f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_21()
    {
        float r = 0f, g = 0f, b = 150f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_22()
    {
        float r = 0f, g = 0f, b = 100f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_23()
    {
        float r = 0f, g = 0f, b = 50f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_24()
    {
        float r = 255f, g = 255f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_25()
    {
        float r = 200f, g = 200f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_26()
    {
        float r = 150f, g = 150f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        // 150/255 ≈ 0.588 in red and green is above the threshold, so the lines become dark grey.
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_27()
    {
        float r = 100f, g = 100f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_28()
    {
        float r = 50f, g = 50f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_29()
    {
        float r = 0f, g = 255f, b = 255f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_30()
    {
        float r = 0f, g = 200f, b = 200f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_31()
    {
        float r = 0f, g = 150f, b = 150f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = false;
        ChangeLineColor();
    }

    public void ChangeColor_32()
    {
        float r = 0f, g = 100f, b = 100f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_33()
    {
        float r = 0f, g = 50f, b = 50f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_34()
    {
        float r = 0f, g = 0f, b = 25f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_35()
    {
        float r = 25f, g = 25f, b = 0f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_36()
    {
        float r = 0f, g = 25f, b = 25f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_37()
    {
        // The highest channel is 70/255 ≈ 0.275, below the threshold, so the lines become light
        // grey.
        float r = 40f, g = 70f, b = 40f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }

    public void ChangeColor_38()
    {
        // Even the largest channel, blue at 95/255 ≈ 0.373, is below the threshold, so this mixed
        // colour still gives light lines.
        float r = 65f, g = 70f, b = 95f;
        GetComponent<Camera>().backgroundColor = new Color(r / 255f, g / 255f, b / 255f);
        BlackGround = true;
        ChangeLineColor();
    }
}
