using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the scripts' statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clears the scene, time and the scripts' statics before each test, and builds the parts of a
/// scene that many tests look up.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 0.25f;

    protected SceneTest()
    {
        Engine.Reset();
        GameController.drilldown = GameController.down1 = false;
        game2.i = game3.i = game4.i = 0;
    }

    /// <summary>GameManager on the level, GamePlay with its hidden dialog, and the buttons; returns the dialog.</summary>
    protected static GameObject Level(int level)
    {
        new GameObject("GameManager").AddComponent<GameManager>().i_CurrentLevel = level;
        GameObject gamePlay = new GameObject("GamePlay");
        GameObject dialog = Hidden("LevelCompleteDialog");
        gamePlay.AddComponent<GameController>().levelCompleteDialog = dialog;
        DrillLevel.Button("down", gamePlay, "OnDownPressed", false);
        DrillLevel.Button("dri", gamePlay, "OnDrillPressed", false);
        DrillLevel.Button("dumb", gamePlay, "OnDumpPressed", false);
        DrillLevel.Button("harvester", gamePlay, "OnHarvesterDrillPressed", true);
        DrillLevel.Button("PauseBtn", gamePlay, "", true);
        return dialog;
    }

    /// <summary>What the drill sites find: arrows, ground, particles, arm, HUD and level objects; returns the truck.</summary>
    protected static GameObject DrillSite(int stage)
    {
        new GameObject("arrowpoint11").AddComponent<MeshRenderer>();
        new GameObject("arrowpoint21").AddComponent<MeshRenderer>();
        foreach (string ground in new[] { "Rectangle001", "Rectangle003" })
        {
            GameObject rectangle = new GameObject(ground);
            rectangle.AddComponent<MeshRenderer>();
            rectangle.AddComponent<repeattex>().scrollSpeed = 0.3f;
        }
        new GameObject("pp").AddComponent<ParticleSystem>();
        new GameObject("machine");
        bl_HudManager hud = new GameObject("Hud").AddComponent<bl_HudManager>();
        for (int n = 0; n < 12; n++)
            hud.Huds.Add(new bl_HudManager.Marker());
        GameManager game = GameManager.Instance;
        game.b = stage;
        game.go_Level1 = new GameObject("Level1");
        game.go_Level11 = Hidden("Level11");
        game.go_Level12 = Hidden("Level12");
        game.go_Level21 = Hidden("Level21");
        GameObject truck = new GameObject("Model_Trucks_Flatbed");
        truck.AddComponent<Rigidbody>();
        return truck;
    }

    /// <summary>Parks in a new zone with that tag, presses "down" and "dri", and waits out the 5 s drill.</summary>
    protected static GameObject Drill(GameObject truck, string tag)
    {
        GameObject zone = new GameObject(tag) { tag = tag };
        DrillLevel.RunDrill(truck, zone, 5, Frame);
        return zone;
    }

    protected static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        for (int axis = 0; axis < 3; axis++)
            Assert.Equal(expected[axis], actual[axis], 2);
    }

    /// <summary>
    /// An object with the tag enters the trigger; each move, "name axis target", lands in the
    /// seconds given and not before, and the other pieces stay where they were, at 0.
    /// </summary>
    protected static void AssertSlides(GameObject trigger, string tag, float seconds, string[] moves, params string[] pieces)
    {
        Engine.Touch(trigger, new GameObject("visitor") { tag = tag });
        string[][] targets = moves.Select(m => m.Split(' ')).ToArray();
        Engine.Step(Frame, (int)Math.Ceiling(seconds / Frame));
        foreach (string[] move in targets)
            Assert.NotEqual(float.Parse(move[2], CultureInfo.InvariantCulture), GameObject.Find(move[0]).transform.localPosition["xyz".IndexOf(move[1])], 2);
        Engine.Step(Frame);
        foreach (string piece in pieces)
        {
            Vector3 expected = new Vector3();
            foreach (string[] move in targets.Where(t => t[0] == piece))
                expected["xyz".IndexOf(move[1])] = float.Parse(move[2], CultureInfo.InvariantCulture);
            AssertNear(expected, GameObject.Find(piece).transform.localPosition);
        }
    }
}
