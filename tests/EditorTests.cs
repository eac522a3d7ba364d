using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EditorTests : Game
{
    /// <summary>
    /// Every test starts in the editor scene, reached through the main menu's Editor button as a
    /// player would.
    /// </summary>
    public EditorTests() => Run("click Editor");

    static Craetecontrolles Controls => Obj("CanvasCreate").GetComponent<Craetecontrolles>();
    static Slider Strength => Obj("Strength").GetComponent<Slider>();
    static string Saved(string file) => Path.Combine(Application.persistentDataPath, "Game_data", file);
    /// <summary>
    /// A tolerance of 0.05 absorbs float drift from turns and moves built up over many waits.
    /// </summary>
    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);

    // Places a launcher in front of the camera and selects it with a mouse press in the middle of the screen.
    static GameObject PlaceAndSelect(string button = "Place Launcher")
    {
        // The press at 400, 300 is the middle of the 800 x 600 screen, so its ray runs straight
        // along the camera's forward; the wait comes before selectedObj is read.
        Run("click " + button, "mouse 400 300", "wait 1");
        return Controls.selectedObj;
    }

    [Fact]
    public void PlaceButtonsCopyTheirPrefabInFrontOfTheCameraAndListIt()
    {
        Run("click Place Launcher", "click Place Launcher", "click Place Half pipe");
        // Each kind counts its own copies from 0, and every piece lands at (0, 1, -3) whatever its
        // count.
        Assert.Equal(new Vector3(0, 1, -3), Obj("Launcher(Clone)1").transform.position);
        var saved = Obj("CanvasCreate").GetComponent<SaveObjects>();
        Assert.Equal(new[] { "Launcher(Clone)0", "Launcher(Clone)1", "Half pipe(Clone)0" }, saved.objects);
        // The type codes list 0 for a launcher and 1 for a half pipe, in placement order.
        Assert.Equal(new[] { "0", "0", "1" }, saved.GOID);
        // A newly placed piece leaves the slider at 0.3.
        Assert.Equal(0.3f, Strength.value);
    }

    [Fact]
    public void MousePressSelectsTheObjectOrItsParentButNoGymChild()
    {
        Run("click Place Launcher");
        // A distinct strength of 7 shows that selecting a piece copies its strength into the
        // slider.
        Obj("Launcher(Clone)0").GetComponent<ShootTag>().shootfloat = 7;
        GameObject launcher = PlaceAndSelect("Camera");
        Assert.Equal("Launcher(Clone)0", launcher.name);
        Assert.Equal(7, Strength.value);
        Assert.Equal(launcher.transform.position, Controls.TselectLight.transform.position);
        // The ray through x 608 leans (608 - 400) x tan 30° / 300 ≈ 0.4 units right per unit
        // ahead; this press leaves the launcher selected.
        Run("mouse 608 300", "wait 1");
        Assert.Same(launcher, Controls.selectedObj);
        // Rack has no collider of its own; the press at x 192 leans 0.4 left toward the peg at x
        // -2, and the peg's parent Rack is what gets selected.
        var rack = new GameObject("Rack");
        var peg = new GameObject("Peg");
        peg.AddComponent<Collider>();
        peg.transform.SetParent(rack.transform);
        peg.transform.position = new Vector3(-2, 1, 0);
        Run("mouse 192 300", "wait 1");
        Assert.Same(rack, Controls.selectedObj);
        // The Camera button selects the camera object itself.
        Run("click Camera");
        Assert.Same(Obj("Main Camera"), Controls.selectedObj);
    }

    [Fact]
    public void ButtonsTurnAndMoveTheSelectionAndTheMarkerFollows()
    {
        GameObject launcher = PlaceAndSelect();
        // Right (1) held for 25 waits turns the selection 40 degrees, 1.6 per wait.
        Run("hold Right (1)", "wait 25", "release Right (1)");
        Near(40, launcher.transform.eulerAngles.y);
        // ForwM over 50 waits moves it one unit along its turned forward: (sin 40°, cos 40°) ≈
        // (0.64, 0.77) added to (0, 1, -3) gives x 0.64 and z -2.23.
        Run("hold ForwM", "wait 50", "release ForwM");
        Near(0.64f, launcher.transform.position.x);
        Near(-2.23f, launcher.transform.position.z);
        Assert.Equal(launcher.transform.position, Controls.TselectLight.transform.position);
        // Right turns more slowly, 30 degrees over 50 waits, so 40 + 30 = 70.
        Run("hold Right", "wait 50", "release Right");
        Near(70, launcher.transform.eulerAngles.y);
    }

    [Fact]
    public void SliderSetsTheSelectionsStrengthAndTheHalfPipesLength()
    {
        GameObject pipe = PlaceAndSelect("Place Half pipe");
        // On a half pipe the strength also stretches it along z, and its slider range is 20.
        Run("slide Strength = 6", "wait 1");
        Assert.Equal(6, pipe.GetComponent<ShootTag>().shootfloat);
        Assert.Equal(6, pipe.transform.localScale.z);
        Assert.Equal(20, Strength.maxValue);
        // The pipe is moved back before the next launcher is placed and selected; a launcher's
        // slider range is 20000.
        Run("hold BackM", "wait 100", "release BackM");
        PlaceAndSelect();
        Assert.Equal(20000, Strength.maxValue);
    }

    [Fact]
    public void DeleteRemovesTheSelectionButNeverTheCamera()
    {
        GameObject launcher = PlaceAndSelect();
        // The marker is kept in a local so the test can see that it is destroyed along with the
        // launcher.
        Light marker = Controls.TselectLight;
        Run("click Delete", "wait 1");
        Assert.True(launcher == null && marker == null);
        // After a deletion the selection falls back to the camera, which gets a new marker.
        Assert.Same(Obj("Main Camera"), Controls.selectedObj);
        Assert.True(Controls.TselectLight != null);
        // A second Delete, with the camera selected, leaves the camera in place.
        Run("click Delete", "wait 1");
        Assert.True(Exists("Main Camera"));
    }

    [Fact]
    public void SaveWritesTheListsTheCountAndEachObject()
    {
        Run("click Place Half pipe");
        PlaceAndSelect();
        Run("slide Strength = 10", "wait 2", "click Save", "wait 2");
        // The lists follow placement order, so the half pipe placed first comes before the
        // launcher.
        Assert.Equal(new[] { "1", "0" }, File.ReadAllLines(Saved("ObjectsType.txt")));
        Assert.Equal(new[] { "Half pipe(Clone)0", "Launcher(Clone)0" }, File.ReadAllLines(Saved("ObjectsNames.txt")));
        Assert.Equal(new[] { "2" }, File.ReadAllLines(Saved("count.txt")));
        // The launcher's file holds its three position coordinates, three zeros for the unturned
        // launcher, its strength 10, and an eighth, empty line.
        Assert.Equal(new[] { "0", "1", "-3", "0", "0", "0", "10", "" }, File.ReadAllLines(Saved("Launcher(Clone)0.txt")));
    }

    [Fact]
    public void ReopeningTheEditorPutsTheSavedTrackBack()
    {
        // With a new data folder nothing saved is restored when the editor opens.
        Assert.False(Exists("Launcher(Clone)0"));
        PlaceAndSelect();
        // UPM held for 50 waits lifts the launcher one unit, from y 1 to 2.
        Run("hold Right (1)", "wait 25", "release Right (1)", "hold UPM", "wait 50", "release UPM");
        // Menu then Editor reloads the scene, so the launcher found next is rebuilt from the saved
        // files.
        Run("slide Strength = 10", "wait 2", "click Save", "wait 2", "click Menu", "click Editor", "wait 1");
        GameObject launcher = Obj("Launcher(Clone)0");
        Near(2, launcher.transform.position.y);
        Near(40, launcher.transform.eulerAngles.y);
        Assert.Equal(10, launcher.GetComponent<ShootTag>().shootfloat);
        // A new launcher is numbered 1, after the restored one.
        Run("click Place Launcher");
        Assert.Equal(new[] { "Launcher(Clone)0", "Launcher(Clone)1" }, Obj("CanvasCreate").GetComponent<SaveObjects>().objects);
    }

    [Fact]
    public void ShootFiresTheSelectionsShotAndHidesIt()
    {
        GameObject launcher = PlaceAndSelect();
        Run("slide Strength = 10", "wait 1", "click Shoot", "wait 1");
        // Strength 10 gives the shot a speed of 2 along the unturned launcher's forward, +z.
        Assert.Equal(new Vector3(0, 0, 2), Obj("TBall(Clone)").GetComponent<Rigidbody>().velocity);
        Assert.False(launcher.GetComponent<Collider>().enabled || launcher.GetComponent<MeshRenderer>().enabled);
        // With the camera selected, Shoot adds no second ball.
        Run("click Camera", "wait 1", "click Shoot", "wait 1");
        Assert.Single(Engine.Objects, o => o.name == "TBall(Clone)");
    }

    [Fact]
    public void ShotSetsOffAnotherLauncherAndTheTargetOnlyRemovesIt()
    {
        GameObject first = PlaceAndSelect();
        Run("click Place Launcher", "slide Strength = 10", "wait 1", "click Shoot", "wait 1");
        // The host's hit command reports a touch: a ball touching another launcher hides that
        // launcher and fires a second ball.
        Run("hit TBall(Clone), Launcher(Clone)1");
        Assert.False(Obj("Launcher(Clone)1").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(2, Engine.Objects.Count(o => o.name == "TBall(Clone)"));
        // The target removes one ball and keeps the editor scene loaded.
        Run("hit TBall(Clone), Target");
        Assert.Single(Engine.Objects, o => o.name == "TBall(Clone)");
        Assert.Equal("Create", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ResetShowsHiddenObjectsWhileItsFlagIsUp()
    {
        GameObject launcher = PlaceAndSelect();
        Run("click Shoot", "wait 1");
        // Shooting hides the selection marker as well as the launcher.
        Assert.False(Controls.TselectLight.gameObject.activeSelf);
        Run("click Reset", "wait 1");
        Assert.True(launcher.GetComponent<Collider>().enabled && launcher.GetComponent<MeshRenderer>().enabled);
        Assert.True(Controls.TselectLight.gameObject.activeSelf);
        // The reset flag drops again within 10 waits.
        Run("wait 10");
        Assert.False(Controls.Reset);
    }

    [Fact]
    public void PanelButtonsSwitchTheirPanels()
    {
        // plObj swaps the Player and Object panels and shows the sprite named Object.
        Run("click plObj");
        Assert.True(Obj("Player panel").activeSelf);
        Assert.False(Obj("Object panel").activeSelf);
        Assert.Equal("Object", Obj("plObj").GetComponent<Image>().sprite.name);
        // Each click of ObjButton flips the Object list.
        Run("click ObjButton", "wait 1");
        Assert.True(Obj("Object list").activeSelf);
        Run("click ObjButton", "wait 1");
        Assert.False(Obj("Object list").activeSelf);
    }

    [Fact]
    public void MenuLeavesForMain()
    {
        Run("click Menu");
        Assert.Equal("main", SceneManager.GetActiveScene().name);
    }
}
