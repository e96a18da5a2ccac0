using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// On mobile, stretches this object's Y scale once, when the screen gets wide enough.
/// </summary>
public class CanvasHW_change : MonoBehaviour
{
    public GameObject User;
    
    private float X_Salce_at_Begin;
    private float Y_Salce_at_Begin;

    private bool ScreenSalce_Changed = false;

    //------------------if the screen size change. then change the canvas salce------------------
    private float Screen_width;
    private float Screen_height;
    //-------------------------------------------------------------------------------------------

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Needs a User component on the User object.
        if (User.GetComponent<User>().Mobile_Version == true) 
        {
            // Runs at most once. Screen_width starts at 0, so the first frame at a ratio of 0.65
            // or more passes.
            if ((float)Screen.width / Screen.height >= 0.65f && Screen_width != Screen.width && ScreenSalce_Changed == false)
            {
                ScreenSalce_Changed = true;
                Screen_width = Screen.width;
                Screen_height = Screen.height;
                X_Salce_at_Begin = transform.localScale.x;
                Y_Salce_at_Begin = transform.localScale.y;

                //old screen : 2400*1080
                // Multiplying before dividing keeps this a float. With 1080×1600, a Y scale of 1
                // becomes 0.675.
                float Y_temp = Y_Salce_at_Begin * Screen.width / Screen.height;   // new screen: 2400*? , y = 1080 * 2400/?

                transform.localScale = new Vector3(X_Salce_at_Begin, Y_temp, transform.localScale.z);
            }
        }

    }

}
