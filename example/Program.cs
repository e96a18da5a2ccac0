// Does the Unity host's part: sets the screen size from WIDTH HEIGHT, builds the scene the scripts
// expect, sends Start and one Update, then hands each line of standard input to "Main Camera" as a
// UI button or the colour picker would, runs one frame and prints the state.
using System;
using System.Globalization;
using UnityEngine;

// Invariant culture makes float.Parse read "0.5" with a dot and makes every float concatenated
// into the output print with a dot, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Both arguments are required: a missing one throws IndexOutOfRangeException and a non-integer one
// throws FormatException before any scene exists.
Screen.SetResolution(int.Parse(args[0]), int.Parse(args[1]), false);

GameObject mainCamera = new GameObject("Main Camera");
// The same 108/255 grey that the tests expect from ChangeColortoDefault.
mainCamera.AddComponent<Camera>().backgroundColor = new Color(108f / 255f, 108f / 255f, 108f / 255f);
GameObject cameraChild = new GameObject("Camera child");
Renderer cameraChildRenderer = cameraChild.AddComponent<Renderer>();
// The camera's first child, whose renderer's enabled flag is printed as "first child shown".
cameraChild.transform.SetParent(mainCamera.transform);

GameObject palette = new GameObject("Color palette");
// Starts inactive, so the palette prints as closed until a toggle message arrives.
palette.SetActive(false);

GameObject map = new GameObject("NuclideMap");
foreach (string lineName in new[] { "Z line 10", "Z line 20", "N line 10" })
{
    GameObject line = new GameObject(lineName);
    line.AddComponent<LineRenderer>();
    line.transform.SetParent(map.transform);
    GameObject label = new GameObject(lineName + " label");
    label.AddComponent<TextMesh>();
    // Each line gets exactly one label at child index 0, which Frame reads through GetChild(0).
    label.transform.SetParent(line.transform);
}

BackDrop_ColorChange backDrop = mainCamera.AddComponent<BackDrop_ColorChange>();
backDrop.Main_Camera = mainCamera;
backDrop.Color_palette = palette;
backDrop.NuclideMap_obj = map;

GameObject user = new GameObject("User");
user.AddComponent<User>().Mobile_Version = true;
GameObject canvas = new GameObject("Canvas");
canvas.AddComponent<CanvasHW_change>().User = user;

// The user object is left out because User has no Start or Update, and the stub's SendMessage
// would then print a no-receiver line into the output.
GameObject[] scripted = { mainCamera, canvas };
foreach (GameObject gameObject in scripted)
    gameObject.SendMessage("Start");
// Prints the state after Start and one Update, before any input is read.
Frame();

string command;
while ((command = Console.ReadLine()) != null)
{
    string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    // SetCustomColor needs four numbers, r g b a, as in "SetCustomColor 0.9 0.2 0.1 0.3", and
    // fewer throw. Any other word is sent with no argument. An unknown word prints the stub's
    // no-receiver line and still runs a frame.
    if (words[0] == "SetCustomColor")
        mainCamera.SendMessage(words[0], new Color(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])));
    else
        mainCamera.SendMessage(words[0]);
    Frame();
}

void Frame()
{
    foreach (GameObject gameObject in scripted)
        gameObject.SendMessage("Update");

    Color backdrop = mainCamera.GetComponent<Camera>().backgroundColor;
    // Backdrop alpha is printed on its own because Rgb leaves alpha out.
    string state = "backdrop " + Rgb(backdrop) + " " + backdrop.a + ", BlackGround " + backDrop.BlackGround
        + ", palette " + (palette.activeSelf ? "open" : "closed") + ", first child shown " + cameraChildRenderer.enabled;
    for (int i = 0; i < map.transform.childCount; i++)
    {
        Transform line = map.transform.GetChild(i);
        // Reading material creates the renderer's own copy on first read, so an untouched line
        // prints the default white.
        state += ", " + line.name + " " + Rgb(line.GetComponent<LineRenderer>().material.color)
            + " label " + Rgb(line.GetChild(0).GetComponent<TextMesh>().color);
    }
    Vector3 scale = canvas.transform.localScale;
    // One output line per frame, so each input command maps to exactly one state line.
    Console.WriteLine(state + ", canvas scale " + scale.x + " " + scale.y + " " + scale.z);
}

static string Rgb(Color color)
{
    return color.r + " " + color.g + " " + color.b;
}
