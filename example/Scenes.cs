/*
 * Turns a loaded scene into objects by its name: "main" gets the menu, "Create" gets the editor,
 * and every other name gets a play level. Each builder makes objects with Make, adds the game's
 * script components and fills their public fields. Button ties a named button's click to a method
 * of one of those scripts. Objects meant to be copied, such as the level's ball, the editor's
 * light and ball, and the two placeables, are built in place and then handed to Engine.Prefab.
 * That takes them out of the scene list, so they serve only as originals for Instantiate. The
 * class holds no state, and each call builds a full new set of objects.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>Builds each scene's objects in code when the scene is loaded, as the scene would hold them. Art is left out.</summary>
public static class Scenes
{
    public static void Build(Scene scene)
    {
        // Any name other than main and Create builds a level, so "Level2" runs Level("Level2").
        if (scene.name == "main") Menu();
        else if (scene.name == "Create") Create();
        else Level(scene.name);
    }

    /// <summary>
    /// The position is set after parenting, so it is the world position. Gym bar asks for (2, 1, 0)
    /// under Gym at (2, 0, 0), so it ends up at local (0, 1, 0).
    /// </summary>
    static GameObject Make(string name, Transform parent = null, Vector3 position = default, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent);
        o.transform.position = position;
        return o;
    }

    /// <summary>
    /// The listener is a method of a component that must already exist, which is why the help and
    /// controls components are made before their buttons.
    /// </summary>
    static void Button(string name, UnityAction onClick, Transform parent) =>
        Make(name, parent).AddComponent<Button>().onClick.AddListener(onClick);

    static void Menu()
    {
        GameObject playPanel = Make("Play panel"), levelPanel = Make("Level panel");
        // The panel starts hidden, so GameObject.Find, and with it Player's click, can't reach the
        // Level buttons inside it until it is shown.
        levelPanel.SetActive(false);
        var playButton = Make("Play", playPanel.transform).AddComponent<play>();
        playButton.playp = playPanel;
        playButton.lvl = levelPanel;
        // Both levelname values are scene names that Build sends to Level.
        Make("Level 1", levelPanel.transform).AddComponent<Level>().levelname = "Level1";
        Make("Level 2", levelPanel.transform).AddComponent<Level>().levelname = "Level2";
        Make("Editor").AddComponent<Opencreate>();
        var help = Make("Help panel").AddComponent<Help>();
        help.helpimg = Make("Help image", help.transform).AddComponent<Image>();
        help.helpimg.enabled = false;
        Button("Help", help.helpvoid, help.transform);
        Button("Back", help.BAckvoid, help.transform);
        Make("New scene").AddComponent<CreateNewScene>().InName = Make("Name").AddComponent<InputField>();
    }

    static void Level(string name)
    {
        // Level1 leads to Level2, and any other level leads back to main. Cup and Target both get
        // this name.
        string next = name == "Level1" ? "Level2" : "main";
        var ball = Make("Ball", tag: "BAll");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<Shoot>().canName = "Canvas";
        ball.AddComponent<Hitcount>();
        ball.AddComponent<AudioSource>();
        ball.AddComponent<PPballSound>();
        ball.AddComponent<Destroy>();
        // As a prefab the ball leaves the scene list, so it gets no frame messages and Find can't
        // see it. controls.shooter still holds it.
        Engine.Prefab(ball);

        var canvas = Make("Canvas");
        var controls = canvas.AddComponent<controlles>();
        controls.shooter = ball;
        // One aimer at the top level is shared by the four Aim buttons below.
        controls.aimer = Make("Aimer", null, new Vector3(0, 1, 0));
        controls.PAuse = Make("PAuse", canvas.transform);
        controls.PAuse.SetActive(false);
        controls.slider = Make("Power", canvas.transform).AddComponent<Slider>();
        controls.slider.maxValue = 10;
        controls.slider.value = 5;
        controls.dTime = 10;
        Button("Fire", controls.shoot, canvas.transform);
        Button("Pause", controls.Pause, canvas.transform);
        Button("Menu", controls.mainMenu, canvas.transform);
        foreach (string button in new[] { "UP", "Down", "Right", "left" })
            Make(button, canvas.transform).AddComponent<Aim>().aim = controls.aimer;

        var cam = Make("Main Camera", null, new Vector3(0, 3, -6), "MainCamera");
        cam.AddComponent<Camera>();
        foreach (string button in new[] { "UP (1)", "Down (1)", "Right (1)", "left (1)", "UPM", "DownM", "RightM", "leftM" })
            Make(button, canvas.transform).AddComponent<player>().cam = cam;

        Make("Wall", null, new Vector3(0, 1, 5), "hitObj").AddComponent<Collider>();
        var mover = Make("Mover", null, new Vector3(-2, 1, 8)).AddComponent<TMove>();
        mover.movespeed = 1;
        mover.stop = 3;
        Make("Spinner", null, new Vector3(2, 1, 8)).AddComponent<RotateT>().rotatespeed = 45;
        Make("Floor").AddComponent<Collider>();
        var cup = Make("Cup", null, new Vector3(0, 0, 12)).AddComponent<Cup>();
        cup.countNeeded = 1;
        cup.levelname = next;
        var target = Make("Target", null, new Vector3(3, 1, 12)).AddComponent<Target>();
        target.countNeeded = 1;
        target.levelname = next;
    }

    static void Create()
    {
        var light = Make("Select Light");
        var selectLight = light.AddComponent<Light>();
        Engine.Prefab(light);
        var slider = Make("Strength").AddComponent<Slider>();
        var cam = Make("Main Camera", null, new Vector3(0, 1, -5), "MainCamera");
        cam.AddComponent<Camera>();
        var tball = Make("TBall", tag: "Ammo");
        tball.AddComponent<Rigidbody>();
        tball.AddComponent<Collider>();
        Engine.Prefab(tball);
        // Each placeable's ID matches its index in this array. Launcher, ID 0, fires TBall, while
        // Half pipe, ID 1, has no object to fire.
        GameObject[] prefabs = { Placeable("Launcher", 0, "TBall", tball, slider), Placeable("Half pipe", 1, "halfPipe", null, slider) };

        var canvas = Make("CanvasCreate");
        var controls = canvas.AddComponent<Craetecontrolles>();
        controls.selectLight = selectLight;
        controls.slider = slider;
        controls.cam = cam;
        var saved = canvas.AddComponent<SaveObjects>();
        saved.GO = prefabs;
        saved.objects = new string[0];
        saved.GOID = new string[0];
        foreach (GameObject prefab in prefabs)
        {
            // There is one place button per prefab, named "Place Launcher" and "Place Half pipe".
            var place = Make("Place " + prefab.name, canvas.transform).AddComponent<Objectplace>();
            place.ObjI = prefab;
            place.cam = cam;
        }
        foreach (string button in new[] { "UP (1)", "Down (1)", "Right (1)", "left (1)", "UPM", "DownM", "RightM", "leftM", "ForwM", "BackM" })
            Make(button, canvas.transform).AddComponent<CreateMR>();
        foreach (string button in new[] { "UP", "Down", "Right", "left" })
            Make(button, canvas.transform).AddComponent<CreateAim>();
        Make("Camera", canvas.transform).AddComponent<SelectCam>();
        Make("Shoot", canvas.transform).AddComponent<CreateShoot>();
        Make("savebtn", canvas.transform).AddComponent<savebtn>();
        Button("Save", controls.saveData, canvas.transform);
        Button("Delete", controls.deleteObj, canvas.transform);
        Button("Reset", controls.ResetObj, canvas.transform);
        Make("Menu", canvas.transform).AddComponent<CreateMM>();

        var panels = Make("plObj", canvas.transform);
        panels.AddComponent<Image>();
        var switcher = panels.AddComponent<plObj>();
        switcher.Player = new Sprite { name = "Player" };
        switcher.obj = new Sprite { name = "Object" };
        // The Player and Object panels are siblings of plObj under the canvas, not its children.
        switcher.PlayerO = Make("Player panel", canvas.transform);
        switcher.ObjO = Make("Object panel", canvas.transform);
        Make("ObjButton", canvas.transform).AddComponent<ObjButton>().objIns = Make("Object list", canvas.transform);

        var gym = Make("Gym", null, new Vector3(2, 0, 0));
        Make("Gym bar", gym.transform, new Vector3(2, 1, 0)).AddComponent<Collider>();
        Make("Target", null, new Vector3(0, 1, 10)).AddComponent<Target>();
    }

    /// <summary>
    /// Builds one editor object with its ID, what it fires and the power slider, then makes it a
    /// prefab. After that it can be reached only through SaveObjects.GO and the Place buttons.
    /// </summary>
    static GameObject Placeable(string name, int id, string shttag, GameObject sht, Slider slider)
    {
        var o = Make(name);
        o.AddComponent<SaveObjData>().ID = id;
        var tag = o.AddComponent<ShootTag>();
        tag.shttag = shttag;
        tag.Sht = sht;
        tag.slider = slider;
        o.AddComponent<Collider>();
        o.AddComponent<MeshRenderer>();
        o.AddComponent<ResetObjects>();
        Engine.Prefab(o);
        return o;
    }
}
