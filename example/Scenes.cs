/*
 * Builds each of the tour's four scenes in code when SceneManager opens it, and turns the host's
 * clicks into input and frames. Register ties build indices 0 to 3 to the builder methods. Each
 * builder creates game objects, which join the scene current at creation, and wires the tour's
 * behaviours together through their fields and button listeners. Exhibits are placed by casting a
 * ray from a camera through a screen pixel, so a later Click at that same pixel hits them. Click
 * and UiClick each run exactly one frame, in which the press or the event system's click is seen.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: the tour's four scenes, built in code as their scene files would hold them,
/// and the player's clicks.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register(0, "Menu", Menu);
        SceneManager.Register(1, "Tour", Tour);
        SceneManager.Register(2, "Room", Room);
        SceneManager.Register(3, "Map", Map);
    }

    public static void Frames(int n)
    {
        // Zero or a negative count runs no frame.
        for (int k = 0; k < n; k++)
        {
            PlayerLoop.Frame();
        }
    }

    /// <summary>
    /// A left click at screen pixel (x, y): pressed for one frame, then released.
    /// </summary>
    public static void Click(float x, float y)
    {
        // The press comes before the frame so that GetMouseButtonDown(0) is true inside it; the
        // release comes after, so the next frame sees the button up. The pointer stays at (x, y)
        // afterwards.
        Input.mousePosition = new Vector3(x, y, 0);
        Input.Press(KeyCode.Mouse0);
        PlayerLoop.Frame();
        Input.Release(KeyCode.Mouse0);
    }

    /// <summary>
    /// A UI click on the object at the current pointer, handled in one frame.
    /// </summary>
    public static void UiClick(GameObject target)
    {
        // This only records the target; its click handlers run in the frame below, after the
        // Starts of any new behaviours, and an inactive target gets no call.
        EventSystem.Click(target);
        PlayerLoop.Frame();
    }

    static void Menu()
    {
        var canvas = Ui("Canvas", null, 0, 0, 1920, 1080);
        var op = canvas.AddComponent<OP>();
        op.OpInstruction = Ui("Help Panel", canvas, 960, 540, 800, 600);
        // All four buttons sit at (0, 0) under the canvas; UiClick names its target, so their
        // placement does not matter for clicks.
        Button("Begin", canvas, op.BeginTour);
        Button("Help", canvas, op.OpInsOpen);
        Button("Close", canvas, op.OpInsClose);
        Button("Quit", canvas, op.QuitGame);
    }

    static void Tour()
    {
        // The rig and the eye both carry the MainCamera tag, but only the eye has a Camera, so
        // Camera.main is the eye's camera. Because the eye is a child of the rig, moving or
        // turning the rig carries the eye with it.
        var rig = new GameObject("Main Camera") { tag = "MainCamera" };
        rig.transform.position = new Vector3(40, 5, 20);
        var eye = new GameObject("Eye") { tag = "MainCamera" };
        eye.transform.SetParent(rig.transform);
        var camera = eye.AddComponent<Camera>();
        eye.AddComponent<childcamera>();
        var lut = eye.AddComponent<FMColor>();
        var fly = rig.AddComponent<cameramove>();
        fly.mainCamera = rig;
        fly.Camera = eye;

        // Orthographic, pitched 90 to look straight down, centred over (50, 35), with a half-size
        // of 30 on a square 250-pixel view, so it covers x 20 to 80 and z 5 to 65.
        var minimapCamera = new GameObject("Minimap Camera").AddComponent<Camera>();
        minimapCamera.orthographic = true;
        minimapCamera.orthographicSize = 30;
        minimapCamera.pixelWidth = minimapCamera.pixelHeight = 250;
        minimapCamera.transform.position = new Vector3(50, 60, 35);
        minimapCamera.transform.rotation = Quaternion.Euler(90, 0, 0);
        var minimap = Ui("Minimap", null, 1750, 150, 250, 250);
        minimap.AddComponent<smallmap>();
        Ui("Image", minimap, 0, 0, 10, 10);

        var lutText = Ui("LUT Text", null, 960, 1040, 400, 40);
        lutText.AddComponent<DebugLUT>().DebugText = lutText.AddComponent<Text>();
        new GameObject("Screenshot").AddComponent<FMCOLOR_DemoScreenshot>();

        // The exhibits sit on the screen's middle row, 200 pixels apart, so each Click at (x, 540)
        // hits one of them. Each material count matches its i.
        var painting = Exhibit("Painting", camera, 360, 540).AddComponent<ImgChange>();
        painting.material = Materials("Painting", 3);
        painting.i = 3;
        var card = Exhibit("Card", camera, 560, 540).AddComponent<WordsChange>();
        card.material = Materials("Card", 4);
        card.i = 4;
        Exhibit("Statue", camera, 760, 540).AddComponent<OpenIntro>().Intro = Ui("Statue Intro", null, 960, 540, 600, 400);
        Exhibit("Obrivan", camera, 960, 540).AddComponent<OpenObrivanIntro>().Intro = Ui("Obrivan Intro", null, 960, 540, 600, 400);
        Exhibit("Bell", camera, 1160, 540).AddComponent<GetButton>().OnClick.AddListener(lut.Action_NextLUT);
        var guide = Exhibit("Guide", camera, 1360, 540).AddComponent<GuidanceToPosition>();
        guide.player = rig.transform;
        guide.AimPosition = new Vector3(60, 5, 45);
        Exhibit("Door", camera, 1560, 540).AddComponent<SceneChangeCM>().Player = rig.transform;
    }

    static void Room()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Exhibit("Exit", camera, 960, 540).AddComponent<SceneChangeMC>();
        var canvas = Ui("Canvas", null, 0, 0, 1920, 1080);
        var gallery = canvas.AddComponent<btn_control_1>();
        // Up and Down get no listener here; btn_control_1 receives them through its fields.
        gallery.Img = Ui("Picture", canvas, 960, 700, 600, 400).AddComponent<Image>();
        gallery.Btn_up = Button("Up", canvas, null);
        gallery.Btn_down = Button("Down", canvas, null);
    }

    static void Map()
    {
        var panel = Ui("Map Panel", null, 400, 800, 400, 300).AddComponent<ClickMove>();
        var image = Ui("Map Image", null, 0, 0, 60, 50);
        // The image is laid flat by pitch 90 at (50, 0, 35); its 60 by 50 size then spans x 20 to
        // 80 and z 10 to 60.
        image.transform.position = new Vector3(50, 0, 35);
        image.transform.rotation = Quaternion.Euler(90, 0, 0);
        panel.go = image.AddComponent<RawImage>();
        panel.player = new GameObject("Map Player");
        var step = new GameObject("Step").AddComponent<ClickToPosition>();
        step.player = new GameObject("Step Player");
        step.scale = 10;
        step.screenscale_x = step.screenscale_y = 1;
    }

    static GameObject Ui(string name, GameObject parent, float x, float y, float width, float height)
    {
        // Naming RectTransform makes the stub create one as the transform, so the cast below
        // holds.
        var ui = new GameObject(name, typeof(RectTransform));
        var rect = (RectTransform)ui.transform;
        rect.SetParent(parent?.transform);
        // The parent is set first, so x and y are world pixels whatever the parent is.
        rect.position = new Vector3(x, y, 0);
        rect.sizeDelta = new Vector2(width, height);
        return ui;
    }

    static Button Button(string name, GameObject parent, UnityEngine.Events.UnityAction onClick)
    {
        var button = Ui(name, parent, 0, 0, 160, 40).AddComponent<Button>();
        // A null action leaves the button without a listener, for buttons that their behaviour
        // wires itself.
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return button;
    }

    /// <summary>
    /// A unit box with a renderer, 10 units in front of the camera under screen pixel (x, y).
    /// </summary>
    static GameObject Exhibit(string name, Camera camera, float x, float y)
    {
        var exhibit = new GameObject(name);
        var ray = camera.ScreenPointToRay(new Vector3(x, y, 0));
        // The ray's direction has depth 1, so this places the box 10 units ahead along the view
        // axis, not 10 along the ray. The collider is a box of localScale, here 1.
        exhibit.transform.position = ray.origin + ray.direction * 10;
        exhibit.AddComponent<Collider>();
        exhibit.AddComponent<Renderer>();
        return exhibit;
    }

    static Material[] Materials(string name, int count)
    {
        var materials = new Material[count];
        for (int k = 0; k < count; k++)
        {
            // Names count from 0, for example "Painting 0" to "Painting 2", and the tests read
            // them back.
            materials[k] = new Material { name = name + " " + k };
        }
        return materials;
    }
}
