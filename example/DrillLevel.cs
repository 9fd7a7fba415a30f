using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene of the four-stop drilling level, built in code with just the objects that drill,
/// GameManager, GameController and the buttons look up, and a player's run through it.
/// </summary>
public class DrillLevel
{
    public const float Frame = 0.02f;
    // The stops in the order they are driven, under the names drill's DialogTimer removes.
    static readonly string[] Zones = { "point1colider", "point3colider", "point4colider", "point2colider" };
    static readonly string[] BoreNames = { "drilling1", "drilling2", "drilling4", "drilling3" };
    public readonly GameObject Truck, Dialog;
    public readonly drill Drill;
    public readonly GameObject[] Stops = new GameObject[4], Bores = new GameObject[4];

    public DrillLevel()
    {
        new GameObject("GameManager").AddComponent<GameManager>().i_CurrentLevel = 1;
        GameObject gamePlay = new GameObject("GamePlay");
        Dialog = Part("LevelCompleteDialog", gamePlay, false);
        gamePlay.AddComponent<GameController>().levelCompleteDialog = Dialog;
        Button("down", gamePlay, "OnDownPressed", false);
        Button("dri", gamePlay, "OnDrillPressed", false);
        Button("PauseBtn", gamePlay, "", true);
        new GameObject("Camera").AddComponent<Camera>();
        foreach (string ground in new[] { "Rectangle001", "Rectangle003" })
        {
            GameObject rectangle = new GameObject(ground);
            rectangle.AddComponent<MeshRenderer>();
            rectangle.AddComponent<repeattex>().scrollSpeed = 0.3f;
        }
        new GameObject("arrowpoint11").AddComponent<MeshRenderer>().enabled = false;
        new GameObject("arrowpoint21").AddComponent<MeshRenderer>().enabled = false;
        new GameObject("pp").AddComponent<ParticleSystem>();
        new GameObject("machine");
        Truck = new GameObject("Model_Trucks_Flatbed");
        Truck.AddComponent<Rigidbody>();
        Truck.AddComponent<RCCCarControllerV2>();
        Drill = Truck.AddComponent<drill>();
        Drill.camer = Part("CameraLevel1", Truck, false);
        Drill.arrow = Part("arrow", Truck, true);
        Drill.arrow1 = Part("arrow1", Truck, false);
        Drill.arrow2 = Part("arrow2", Truck, false);
        Drill.arrow3 = Part("arrow3", Truck, false);
        Drill.box = Part("box", Truck, false);
        Drill.box2 = Part("box2", Truck, false);
        for (int n = 0; n < 4; n++)
        {
            Stops[n] = new GameObject(Zones[n]) { tag = (n + 1).ToString() };
            Bores[n] = new GameObject(BoreNames[n]);
            Bores[n].transform.localScale = new Vector3(0, 0, 0);
        }
    }

    /// <summary>The finished drills, as drill counts them.</summary>
    public int Finished => (int)typeof(drill).GetField("finishedDrills", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Drill);

    static GameObject Part(string name, GameObject parent, bool active)
    {
        GameObject part = new GameObject(name);
        part.transform.parent = parent.transform;
        part.SetActive(active);
        return part;
    }

    /// <summary>A button that sends the message to the target when pressed, shown or not yet.</summary>
    public static void Button(string name, GameObject target, string message, bool shown)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<MeshRenderer>().enabled = shown;
        tk2dButton press = button.AddComponent<tk2dButton>();
        press.enabled = shown;
        press.target = target;
        press.message = message;
    }

    public static void Press(string button)
    {
        GameObject.Find(button).GetComponent<tk2dButton>().Press();
    }

    /// <summary>Drives into stop n, lowers and runs the drill, and waits out the 15 s drill.</summary>
    public void PlayStop(int n)
    {
        RunDrill(Truck, Stops[n], 15, Frame);
    }

    /// <summary>The truck parks in the zone, "down" and "dri" are pressed, and the drill's seconds pass.</summary>
    public static void RunDrill(GameObject truck, GameObject zone, float seconds, float frame)
    {
        Engine.Touch(truck, zone);
        Engine.Step(frame, 2);
        Press("down");
        Engine.Step(frame);
        Press("dri");
        Engine.Step(frame, 1 + (int)(seconds / frame));
    }
}
