using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and smallmap.isGo are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the tour does, through the example's scenes, beside the rules it rests on.
/// </summary>
public class TourTests
{
    /// <summary>
    /// Four levels up from the output folder, such as tests/bin/Debug/&lt;framework&gt;, is the
    /// folder that holds src.
    /// </summary>
    static readonly string Src = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src"));

    static TourTests()
    {
        Scenes.Register();
    }

    /// <summary>
    /// PlayerPrefs are not cleared here, so a place saved in one test reaches the next tour Open.
    /// </summary>
    static void Open(int scene, string dataPath = null)
    {
        Input.Reset();
        Cursor.visible = true;
        smallmap.isGo = false;
        Application.dataPath = dataPath ?? Src;
        SceneManager.Open(scene);
        PlayerLoop.Frame();
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static Vector3 Where(string name) => Find(name).transform.position;

    static string Material(string name) => Find(name).GetComponent<Renderer>().sharedMaterial.name;

    static string Sprite() => Find("Picture").GetComponent<Image>().sprite?.name;

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Each part must be within 0.001, so a failure names the part that differs.
        Assert.Equal(expected.x, actual.x, 0.001);
        Assert.Equal(expected.y, actual.y, 0.001);
        Assert.Equal(expected.z, actual.z, 0.001);
    }

    static string Printed(Action act)
    {
        // Output is captured only while act runs, and Console.Out is restored even if act throws.
        var was = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(was);
        }
        return output.ToString();
    }

    [Fact]
    public void Menu_HelpShowsAndHidesBeginLoadsTourQuitEnds()
    {
        Open(0);
        Assert.False(Find("Help Panel").activeSelf);
        Scenes.UiClick(Find("Help"));
        Assert.True(Find("Help Panel").activeSelf);
        Scenes.UiClick(Find("Close"));
        Assert.False(Find("Help Panel").activeSelf);
        // Quit only sets the flag and leaves the scene in place, so Begin still works; its load
        // takes effect at the end of its own click frame.
        Scenes.UiClick(Find("Quit"));
        Assert.True(Application.quitRequested);
        Scenes.UiClick(Find("Begin"));
        Assert.Equal("Tour", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Fly_RightMouseTurnsByEyeYawAndMovesAlongOwnAxes()
    {
        Open(1);
        Find("Eye").transform.localEulerAngles = new Vector3(0, 90, 0);
        Input.Press(KeyCode.Mouse1);
        Input.Press(KeyCode.W);
        PlayerLoop.Frame();
        // With the eye at yaw 90, one frame of right mouse and W turns the rig to yaw 90 and moves
        // it 0.04 along its new forward, which is world +x.
        Assert.Equal(90, Find("Main Camera").transform.rotation.eulerAngles.y, 0.001);
        Near(new Vector3(40.04f, 5, 20), Where("Main Camera"));
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void Fly_WWinsOverSAndLeftShiftDoubles()
    {
        Open(1);
        foreach (var key in new[] { KeyCode.Mouse1, KeyCode.W, KeyCode.S, KeyCode.LeftShift })
        {
            Input.Press(key);
        }
        // Holding S with W gives no backward step, and LeftShift doubles the speed: 50 frames
        // carry the rig 4 units, 0.08 a frame.
        Scenes.Frames(50);
        Near(new Vector3(40, 5, 24), Where("Main Camera"));
    }

    [Fact]
    public void Look_LeftMouseAndMouseYPitchTheEye()
    {
        Open(1);
        Input.SetAxis("Mouse Y", 1);
        Input.mousePosition = new Vector3(960, 900, 0);
        Input.Press(KeyCode.Mouse0);
        PlayerLoop.Frame();
        // A Mouse Y of 1 lowers the pitch by 5 in one frame, from 0 to 355 once wrapped.
        Assert.Equal(355, Find("Eye").transform.rotation.eulerAngles.x, 0.001);
        Assert.False(Cursor.visible);
        Input.Release(KeyCode.Mouse0);
        PlayerLoop.Frame();
        Assert.True(Cursor.visible);
        // Input is not reset here, so Mouse Y stays at 1; the next frame runs the new scene's
        // Starts and its Update together, taking pitch 10 down to 5 and keeping yaw 30.
        SceneManager.Open(1);
        Find("Eye").transform.rotation = Quaternion.Euler(10, 30, 0);
        Input.Press(KeyCode.Mouse0);
        PlayerLoop.Frame();
        Near(new Vector3(5, 30, 0), Find("Eye").transform.rotation.eulerAngles);
    }

    [Fact]
    public void Minimap_RigMovesAtMostFiveAFrameAndStops()
    {
        Open(1);
        Input.mousePosition = new Vector3(1750, 150, 0);
        Scenes.UiClick(Find("Minimap"));
        // The minimap's centre pixel targets (50, 35) at the rig's height of 5. The rig starts
        // about 18.03 away and moves 5 at most a frame: the click frame covers 5, and three more
        // frames reach the target.
        Near(Vector3.MoveTowards(new Vector3(40, 5, 20), new Vector3(50, 5, 35), 5), Where("Main Camera"));
        Scenes.Frames(3);
        Near(new Vector3(50, 5, 35), Where("Main Camera"));
        Assert.False(smallmap.isGo);
    }

    [Fact]
    public void Minimap_TargetIsClampedToTheMapBounds()
    {
        Open(1);
        Input.mousePosition = new Vector3(1625, 25, 0);
        Scenes.UiClick(Find("Minimap"));
        Scenes.Frames(5);
        // (1625, 25) is the minimap's bottom-left corner; the rig ends at (23.6, 13.6) and no
        // further out.
        Near(new Vector3(23.6f, 5, 13.6f), Where("Main Camera"));
    }

    [Fact]
    public void MapTeleport_PanelFractionGivesMapFraction()
    {
        Open(3);
        // The panel spans x 200 to 600 and y 650 to 950, so (300, 725) lies a quarter of the way
        // across each. A quarter of the map's x 20 to 80 and z 10 to 60 gives (35, 22.5); the
        // height ends at 13.
        Scenes.Click(300, 725);
        Near(new Vector3(35, 13, 22.5f), Where("Map Player"));
    }

    [Fact]
    public void ScreenStep_MovesByOffsetInsideTheRegionOnly()
    {
        Open(3);
        Scenes.Click(973, 328);
        Near(new Vector3(5, 0, 2), Where("Step Player"));
        // This second click falls outside the watched region, so the player stays where the first
        // click put it.
        Scenes.Click(700, 300);
        Near(new Vector3(5, 0, 2), Where("Step Player"));
    }

    [Fact]
    public void Bell_ClickLogsAndInvokesOnClick_NearerColliderTakesIt()
    {
        Open(1);
        var lut = Find("Eye").GetComponent<FMColor>();
        Assert.Contains("Button Clicked", Printed(() => Scenes.Click(1160, 540)));
        Assert.Equal(LutPack.Warm, lut.LutMode);
        // A box halfway between the eye and the bell is nearer on the same ray, so Raycast returns
        // it, and the bell neither logs nor steps the LUT.
        var blocker = new GameObject("Blocker");
        blocker.AddComponent<Collider>();
        blocker.transform.position = (Where("Eye") + Where("Bell")) / 2;
        Assert.DoesNotContain("Button Clicked", Printed(() => Scenes.Click(1160, 540)));
        Assert.Equal(LutPack.Warm, lut.LutMode);
    }

    [Fact]
    public void Guide_ClickPutsPlayerAtAimPosition()
    {
        Open(1);
        Scenes.Click(1360, 540);
        Near(new Vector3(60, 5, 45), Where("Main Camera"));
    }

    [Fact]
    public void Painting_ClicksCycleAndWrapAtI()
    {
        Open(1);
        Assert.Equal("Painting 0", Material("Painting"));
        // With i = 3 and materials 0 to 2, clicks show 1, then 2, then wrap back to 0.
        foreach (var shown in new[] { 1, 2, 0 })
        {
            Scenes.Click(360, 540);
            Assert.Equal("Painting " + shown, Material("Painting"));
        }
    }

    [Fact]
    public void Card_FirstClickPicksOneToIMinusOne_LaterClicksChangeNothing()
    {
        // Repeated because the pick varies; every pick must be Card 1 to Card 3, never 0, and a
        // second click must keep it.
        for (int run = 0; run < 20; run++)
        {
            Open(1);
            Assert.Equal("Card 0", Material("Card"));
            Scenes.Click(560, 540);
            string picked = Material("Card");
            Assert.Contains(picked, new[] { "Card 1", "Card 2", "Card 3" });
            Scenes.Click(560, 540);
            Assert.Equal(picked, Material("Card"));
        }
    }

    [Fact]
    public void Intros_HiddenAtStartShownOnClick()
    {
        Open(1);
        Assert.False(Find("Statue Intro").activeSelf);
        Assert.False(Find("Obrivan Intro").activeSelf);
        Scenes.Click(760, 540);
        Assert.True(Find("Statue Intro").activeSelf);
        Scenes.Click(960, 540);
        Assert.True(Find("Obrivan Intro").activeSelf);
    }

    [Fact]
    public void Door_SavesThePlaceAndTourRestoresItOnce()
    {
        Open(1);
        Input.Press(KeyCode.Mouse1);
        Input.Press(KeyCode.S);
        // Ten frames of S move the rig back 0.4, to z 19.6; the Reset then stops that motion
        // before the door click.
        Scenes.Frames(10);
        Input.Reset();
        Scenes.Click(1560, 540);
        // The saved text uses Vector3's one-decimal format.
        Assert.Equal("(40.0, 5.0, 19.6)", PlayerPrefs.GetString("PlayerLocation"));
        Assert.Equal("Room", SceneManager.GetActiveScene().name);
        Scenes.UiClick(Find("Up"));
        Assert.Equal("museum2", Sprite());
        Open(1);
        Near(new Vector3(40, 5, 19.6f), Where("Main Camera"));
        Assert.False(PlayerPrefs.HasKey("PlayerLocation"));
        // The first reopen uses the saved place and deletes it, so this one starts at the default
        // (40, 5, 20).
        Open(1);
        Near(new Vector3(40, 5, 20), Where("Main Camera"));
    }

    [Fact]
    public void Parse_ReadsSavedTextAndThrowsOnFewerThanThreeParts()
    {
        Near(new Vector3(1, 2.5f, -3), cameramove.Parse("(1.0, 2.5, -3.0)"));
        Assert.Throws<IndexOutOfRangeException>(() => cameramove.Parse("(1.0, 2.5)"));
        var culture = CultureInfo.CurrentCulture;
        // A culture that writes decimals with ',' must not change how the saved text is read; the
        // finally block restores the culture for later tests.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Near(new Vector3(1, 2.5f, -3), cameramove.Parse("(1.0, 2.5, -3.0)"));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Exit_ClickLoadsTour()
    {
        Open(2);
        Scenes.Click(960, 540);
        Assert.Equal("Tour", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Gallery_UpAndDownStepAndWrap()
    {
        Open(2);
        Assert.Equal("museum1", Sprite());
        // Down from the first picture wraps to the last, museum4.
        Scenes.UiClick(Find("Down"));
        Assert.Equal("museum4", Sprite());
        Scenes.UiClick(Find("Up"));
        Assert.Equal("museum1", Sprite());
        Scenes.UiClick(Find("Up"));
        Assert.Equal("museum2", Sprite());
    }

    [Fact]
    public void Gallery_MissingAssetLeavesNoSprite()
    {
        // An empty folder has no Resources, so Load gives null and the Image is left without a
        // sprite.
        Open(2, Directory.CreateTempSubdirectory().FullName);
        Assert.Null(Sprite());
    }

    [Fact]
    public void Lut_TextWaitsForFMColorThenArrowsStepAndWrap()
    {
        Open(1);
        var text = Find("LUT Text").GetComponent<Text>();
        Assert.Equal("", text.text);
        // After Open's frame the text is still empty; it fills on the next frame, showing index 0
        // of 9.
        PlayerLoop.Frame();
        Assert.Equal("0 / 9 : Neutral", text.text);
        Input.Press(KeyCode.LeftArrow);
        Scenes.Frames(2);
        // LeftArrow from Neutral wraps to Night, and RightArrow wraps back.
        Assert.Equal("9 / 9 : Night", text.text);
        Input.Press(KeyCode.RightArrow);
        Scenes.Frames(2);
        Assert.Equal("0 / 9 : Neutral", text.text);
    }

    [Fact]
    public void Screenshot_KeySavesNumberedFilesInANewFolder()
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        Open(1, Path.Combine(root, "Assets"));
        Input.Press(KeyCode.F12);
        // dataPath is root/Assets, yet the files go to a Screenshots folder beside it, named after
        // the scene with a counter from 0, and each path is printed.
        Assert.Contains(root + "/Screenshots/Tour0.png", Printed(PlayerLoop.Frame));
        Input.Press(KeyCode.F12);
        PlayerLoop.Frame();
        Assert.True(File.Exists(root + "/Screenshots/Tour1.png"));
    }
}
