// The start: it does the engine's part. It builds each scene in code as the engine would load it
// (missing art is a blank placeholder), loads MainScene, then plays typed commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Water;

/// <summary>A UI button: pressing it calls the method that the scene wires to it.</summary>
public class Button : Component
{
    public Action onClick;
}

public static class Program
{
    public static void Start()
    {
        Application.hasQuit = false;
        Input.axes.Clear();
        PlayerLoop.scenes["MainScene"] = MainScene;
        PlayerLoop.scenes["TestLvl"] = TestLvl;
        SceneManager.LoadScene("MainScene");
    }

    static void MainScene()
    {
        new GameObject("Play").AddComponent<Play>();
        new GameObject("Level2").AddComponent<MainRedErrorMessage>();
        new GameObject("Level3").AddComponent<MainRedErrorMessage>();
        new GameObject("LevelUnavaliable").AddComponent<Text>();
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
    }

    static void Button(string name, GameObject panel, Func<GameObject, Action> onClick)
    {
        var button = new GameObject(name, panel);
        button.AddComponent<Button>().onClick = onClick(button);
    }

    /// <summary>The active object of that name, or null after saying why it can't be used.</summary>
    static GameObject Use(string name)
    {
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
            var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var name = words.Length > 1 ? words[1].Trim() : "";
            switch (words.FirstOrDefault())
            {
                case "frames": Frames(int.Parse(name)); break;
                case "click": Click(name); break;
                case "press": Press(name); break;
                case "key": Input.buttonsDown.Add(name); break;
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
