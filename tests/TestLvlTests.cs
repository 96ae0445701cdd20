/*
 * Plays TestLvl. Each test clicks Play in the new main menu and runs two frames. It then drives
 * node clicks, button presses, axes and frames, and checks the camera, tower clones, the Manager's
 * coverage and currency, and the pause menu. The positions and counts follow from the layout that
 * Program.TestLvl builds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class GameTests
{
    static Vector3 Camera => GameObject.Find("CameraGameObj").transform.position;

    static void PlayLevel()
    {
        Program.Click("Play");
        Program.Frames(2);
    }

    [Fact]
    public void CameraPansThirtyAFrameAndStopsAtTheBounds()
    {
        PlayLevel();
        Input.axes["Horizontal"] = -1;
        Input.axes["Vertical"] = 1;
        Program.Frames(3);
        // After three frames, x has fallen by 60 and z has risen by 60. 300 more frames reach the
        // bounds x -8000 and z 4200, where the camera stays.
        Assert.Equal(new Vector3(-4560, 0, 60), Camera);
        Program.Frames(300);
        Assert.Equal(new Vector3(-8000, 0, 4200), Camera);
    }

    [Fact]
    public void NodeHoldsTheCameraUntilExit()
    {
        PlayLevel();
        Program.Click("Node1");
        // Clicks while the node's panel is open, on it or on another node, change nothing.
        Program.Click("Node1");
        Program.Click("Node2");
        Assert.NotNull(GameObject.Find("NodeUI"));
        Assert.Equal(1, Script<TowerSpawnScript>("TowerSpawnObj").place);
        Input.axes["Horizontal"] = 1;
        Program.Frames(5);
        // Horizontal is 1, yet the camera stays at Node1's position while the panel is open.
        Assert.Equal(new Vector3(-3000, 0, 2000), Camera);
        Program.Press("Exit");
        Program.Frames(1);
        Assert.Null(GameObject.Find("NodeUI"));
        Assert.Equal(new Vector3(-4500, 0, 0), Camera);
        Program.Frames(2);
        // Back at the start, two frames with Horizontal 1 raise x by 30.
        Assert.Equal(new Vector3(-4470, 0, 0), Camera);
    }

    [Fact]
    public void EachTowerButtonPlacesItsTowerOnTheClickedNode()
    {
        PlayLevel();
        var spawner = Script<TowerSpawnScript>("TowerSpawnObj");
        var sizes = new[] { "Small", "Medium", "Large" };
        // The other slots are taken, as by earlier spawns, so Node2 is the last free one.
        for (int i = 3; i < 15; i++)
            spawner.spawner[i] = true;
        for (int i = 0; i < 3; i++)
        {
            Program.Click("Node" + i);
            Program.Press(sizes[i] + "Tower");
            // A node holds one tower, so a second press places nothing.
            Program.Press(sizes[i] + "Tower");
            // Instantiate names the copy after the prefab plus "(Clone)" and places it at the
            // node.
            Assert.Equal(GameObject.Find("Node" + i).transform.position, GameObject.Find(sizes[i] + " Tower(Clone)").transform.position);
            Assert.True(spawner.spawned);
            Assert.Equal(i + 1, spawner.count);
            Program.Press("Exit");
            Program.Frames(1);
        }
    }

    [Fact]
    public void TowersCountEachTownOnceAndNodesNever()
    {
        PlayLevel();
        var manager = Script<Manager>("Manager");
        float town = manager.MaxPop() / 10;
        Program.Click("Node0");
        Program.Press("MediumTower");
        Program.Press("Exit");
        Program.Frames(60);
        // Only Town0 and Town1 lie within the medium tower's reach of 650 from Node0, so two towns
        // count.
        Assert.Equal(2 * town, manager.MaxcoverDailyPopulation);
        // Beside Node0, a large tower on Node1 reaches the same two towns and one more.
        GameObject.Find("Node1").transform.position = new Vector3(-6600, 0, 0);
        Program.Click("Node1");
        Program.Press("LargeTower");
        Program.Frames(60);
        Assert.Equal(3 * town, manager.MaxcoverDailyPopulation);
    }

    [Fact]
    public void WeeklyCoverageAndCurrencyShowOnceATowerStands()
    {
        PlayLevel();
        var manager = Script<Manager>("Manager");
        // 420 frames are seven seconds, and with no tower standing the currency text stays empty.
        Program.Frames(420);
        Assert.Equal("", Script<Text>("Currency").text);
        Program.Click("Node0");
        Program.Press("LargeTower");
        Program.Press("Exit");
        Program.Frames(420);
        float max = manager.MaxcoverDailyPopulation;
        Assert.Equal(max / 100, manager.coveredPopulation);
        Assert.Equal(max / 1000, manager.gainCurrency);
        Assert.Equal(max / 1000, manager.Currency);
        Assert.Equal("Currency: " + manager.Currency, Script<Text>("Currency").text);
        Assert.Equal("Population: " + manager.coveredPopulation, Script<Text>("Population").text);
        manager.coveredPopulation = max;
        Program.Frames(420);
        Assert.Equal(max, manager.coveredPopulation);
        // With coveredPopulation set to max, the week adds max / 10 to the max / 1000 already
        // gained.
        Assert.Equal(max / 1000 + max / 10, manager.gainCurrency);
    }

    [Fact]
    public void CancelOpensTheMenuAndItsButtonsWork()
    {
        PlayLevel();
        Assert.Null(GameObject.Find("MenuUi"));
        Input.buttonsDown.Add("Cancel");
        Program.Frames(1);
        Assert.NotNull(GameObject.Find("MenuUi"));
        Program.Press("Resume");
        Assert.Null(GameObject.Find("MenuUi"));
        Input.buttonsDown.Add("Cancel");
        Program.Frames(1);
        Program.Press("ExitGame");
        Assert.True(Application.hasQuit);
        // Program.Press does not check the quit flag, so the menu's other buttons still work after
        // ExitGame.
        Program.Press("QuitToMenu");
        Assert.Equal("MainScene", PlayerLoop.sceneName);
    }
}
