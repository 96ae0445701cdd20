// The start: it does the engine's part. It builds each scene in code as the engine would load it
// (missing art is a blank placeholder), makes the tower prefabs for Resources, loads MainScene, then
// plays typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Water;

/// <summary>A UI button: pressing it calls the method that the scene wires to it.</summary>
public class Button : Component
{
    /// <summary>
    /// Program.Button sets this from its callback, and Program.Press calls it.
    /// </summary>
    public Action onClick;
}

public static class Program
{
    /// <summary>
    /// Resets the static state that outlives a run, registers the scene builders and the prefabs,
    /// then loads the main menu. The tests call it before each test, so it must work when called
    /// again.
    /// </summary>
    public static void Start()
    {
        Application.hasQuit = false;
        Input.axes.Clear();
        // PlayerLoop.Load looks the name up here, runs the builder to make the scene's objects,
        // then awakes each one.
        PlayerLoop.scenes["MainScene"] = MainScene;
        PlayerLoop.scenes["TestLvl"] = TestLvl;
        // The prefabs are made before the scene loads, so that no scene holds them.
        foreach (var (size, radius) in new[] { ("Small", 300f), ("Medium", 600f), ("Large", 1000f) })
        {
            // The GameObject constructor adds the tower to the current PlayerLoop.objects, and a
            // load swaps in a new list, so the tower gets no frames or collisions.
            var tower = new GameObject(size + " Tower");
            tower.AddComponent<WiFi>().conv = 10;
            tower.AddComponent<Collider>().radius = radius;
            // Resources.Load finds the tower by this key, such as "Small Tower", and Instantiate
            // names each copy "Small Tower(Clone)".
            Resources.prefabs[tower.name] = tower;
        }
        SceneManager.LoadScene("MainScene");
    }

    static void MainScene()
    {
        new GameObject("Play").AddComponent<Play>();
        new GameObject("Level2").AddComponent<MainRedErrorMessage>();
        new GameObject("Level3").AddComponent<MainRedErrorMessage>();
        new GameObject("LevelUnavaliable").AddComponent<Text>();
        // A null panel leaves the button at the top level. The callback gets the button itself, so
        // the script that handles the press lives on that same object.
        Button("Quit", null, quit => quit.AddComponent<ExitGameScript>().GameExit);
        var water = new GameObject("Water");
        water.AddComponent<WaterBasic>();
        var waves = water.AddComponent<Renderer>().sharedMaterial;
        waves.vectors["WaveSpeed"] = new Vector4(9, 4.5f, -8, -3.5f);
        waves.floats["_WaveScale"] = 0.5f;
        var clouds = new GameObject("Clouds");
        clouds.AddComponent<Renderer>();
        clouds.AddComponent<CloudMovement>().Changed = 0.0005f;
        var globe = new GameObject("Globe").AddComponent<Rotation>();
        globe.speed = 10;
        globe.dirRot = 1;
    }

    static void TestLvl()
    {
        var manager = new GameObject("Manager").AddComponent<Manager>();
        var camera = new GameObject("CameraGameObj");
        camera.transform.position = new Vector3(-4500, 0, 0);
        camera.AddComponent<CameraScript>();
        camera.AddComponent<CreateMenuUI>();
        var spawner = new GameObject("TowerSpawnObj").AddComponent<TowerSpawnScript>();
        var nodeUI = new GameObject("NodeUI");
        nodeUI.AddComponent<NodeUIController>();
        Button("SmallTower", nodeUI, _ => spawner.TowerOneClick);
        Button("MediumTower", nodeUI, _ => spawner.TowerTwoClick);
        Button("LargeTower", nodeUI, _ => spawner.TowerThreeClick);
        Button("Exit", nodeUI, exit => exit.AddComponent<NodeExitOption>().ExitUI);
        var menu = new GameObject("MenuUi");
        menu.AddComponent<MenuUIControler>();
        Button("Resume", menu, resume => resume.AddComponent<MenuOff>().Whatever);
        Button("QuitToMenu", menu, quit => quit.AddComponent<QuitToMenu>().QuitMenu);
        Button("ExitGame", menu, exit => exit.AddComponent<ExitGameScript>().GameExit);
        var currency = new GameObject("Currency");
        currency.AddComponent<Text>();
        currency.AddComponent<CurrencyOwned>().manager = manager;
        var population = new GameObject("Population");
        population.AddComponent<Text>();
        population.AddComponent<FAKEPopScript>().manager = manager;
        var nodes = new[] { new Vector3(-6000, 0, 0), new Vector3(-3000, 0, 2000), new Vector3(-3000, 0, -2000) };
        for (int i = 0; i < nodes.Length; i++)
            Solid("Node" + i, "Node", nodes[i]).AddComponent<NodeCheckClick>().place = i;
        // About Node0 the small tower reaches one town, the medium two and the large three.
        var towns = new[] { new Vector3(-6200, 0, 0), new Vector3(-6000, 0, 500), new Vector3(-6900, 0, 0), new Vector3(-3000, 0, 2200), new Vector3(-3200, 0, -2000) };
        // Reach is the tower's radius plus the town's 50. From Node0 at x -6000, Town0 is 200
        // away, Town1 500 and Town2 900, inside 350, 650 and 1050 in turn. Town3 and Town4 lie 200
        // from Node1 and Node2.
        for (int i = 0; i < towns.Length; i++)
            Solid("Town" + i, "Town", towns[i]).AddComponent<BoolTown>();
    }

    static GameObject Solid(string name, string tag, Vector3 position)
    {
        var solid = new GameObject(name) { tag = tag };
        solid.transform.position = position;
        solid.AddComponent<Collider>().radius = 50;
        return solid;
    }

    static void Button(string name, GameObject panel, Func<GameObject, Action> onClick)
    {
        // The button is made before onClick is built, so the callback can add its handler to it.
        // With a panel as parent, the button is hidden while the panel is inactive, and Use then
        // refuses it.
        var button = new GameObject(name, panel);
        button.AddComponent<Button>().onClick = onClick(button);
    }

    /// <summary>The active object of that name, or null after saying why it can't be used.</summary>
    static GameObject Use(string name)
    {
        // Unlike GameObject.Find, this also matches inactive objects, so it can tell a missing
        // name from a hidden one. The first match in scene order wins.
        var go = PlayerLoop.objects.FirstOrDefault(o => o.name == name);
        if (go == null)
            Console.WriteLine($"There is no {name}.");
        else if (!go.activeInHierarchy)
            Console.WriteLine($"{name} is hidden and can't be used.");
        else
            return go;
        return null;
    }

    public static void Click(string name)
    {
        // SendAll starts any script on the object that has not yet started, then calls its
        // OnMouseDown, with no hit test.
        if (Use(name) is GameObject go)
            PlayerLoop.SendAll(go, "OnMouseDown");
    }

    public static void Press(string name)
    {
        if (Use(name) is GameObject go)
            go.GetComponent<Button>().onClick();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Application.hasQuit; i++)
            PlayerLoop.Frame();
    }

    static void Show()
    {
        Console.WriteLine("Scene " + PlayerLoop.sceneName);
        foreach (var go in PlayerLoop.objects.Where(o => o.activeInHierarchy))
            Console.WriteLine($"  {go.name} at {go.transform.position} turned {go.transform.rotation}"
                + (go.GetComponent<Text>() is Text text ? $" text \"{text.text}\"" : "")
                + (go.GetComponent<Renderer>() is Renderer renderer ? " material " + renderer.material : ""));
    }

    static void Main()
    {
        Start();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            // Only the command word is split off, so "axis Horizontal -1" gives "axis" and
            // "Horizontal -1". A blank line gives no words, FirstOrDefault yields null, and the
            // null case skips it.
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var name = words.Length > 1 ? words[1].Trim() : "";
            switch (words.FirstOrDefault())
            {
                case "frames": Frames(int.Parse(name)); break;
                case "click": Click(name); break;
                case "press": Press(name); break;
                // Frame clears buttonsDown at its end, so the key counts as pressed during the
                // next frame only.
                case "key": Input.buttonsDown.Add(name); break;
                // The first word is the axis and the last is the value, which stays set until
                // changed.
                case "axis": Input.axes[name.Split(' ')[0]] = float.Parse(name.Split(' ')[^1]); break;
                case "show": Show(); break;
                case null: break;
                default: Console.WriteLine("Commands: frames N, click NAME, press NAME, key NAME, axis NAME VALUE, show."); break;
            }
        }
        if (Application.hasQuit)
            Console.WriteLine("The application quit.");
    }
}
