/*
 * Covers the drilling levels: the drill chains on the truck (drill4 handing over to drill5, drill2
 * to drill3, drill10 alone), the stop zone run by reposition and the dump run by truckdown. Each
 * test builds a site, drives the truck into named zones with Drill or Engine.Touch, and presses
 * buttons by name. It then checks the GameManager stage objects, HUD entries, renderers and
 * buttons that each step switches. A chain hands over by enabling its disabled successor and
 * removes itself three seconds later.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The drill sites, the stop zone and the dump.</summary>
public class DrillTests : SceneTest
{
    /// <summary>
    /// Shown and Button throw a null reference if no object of that name exists, since Find gives
    /// null.
    /// </summary>
    static MeshRenderer Shown(string name) => GameObject.Find(name).GetComponent<MeshRenderer>();

    static tk2dButton Button(string name) => GameObject.Find(name).GetComponent<tk2dButton>();

    [Fact]
    public void FourStopRunDrillsEachStopAndEndsWithTheDialog()
    {
        DrillLevel level = new DrillLevel();
        Engine.Touch(level.Truck, level.Stops[0]);
        Engine.Step(DrillLevel.Frame, 2);
        // Two frames after reaching the first stop, the truck is frozen, RCCCarControllerV2 is
        // off, and the down and dri buttons are usable.
        Assert.True(level.Truck.GetComponent<Rigidbody>().isKinematic);
        Assert.False(level.Truck.GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(Shown("arrowpoint11").enabled && Button("down").enabled && Button("dri").enabled);
        DrillLevel.Press("down");
        Engine.Step(DrillLevel.Frame);
        Assert.True(Shown("arrowpoint21").enabled && !Shown("arrowpoint11").enabled && !Button("down").enabled);
        DrillLevel.Press("dri");
        // Drilling takes 15 seconds; one extra frame is stepped so its completion has run.
        Engine.Step(DrillLevel.Frame, 1 + (int)(15 / DrillLevel.Frame));
        Assert.True(level.Drill.box.activeSelf && !level.Drill.arrow.activeSelf && level.Drill.arrow1.activeSelf);
        for (int n = 1; n < 4; n++)
        {
            Assert.False(level.Dialog.activeSelf);
            // The dialog must stay hidden until the fourth stop is done.
            level.PlayStop(n);
        }
        for (int n = 0; n < 4; n++)
        {
            // Every bore has grown to full scale and every stop zone is destroyed.
            AssertNear(new Vector3(1, 1, 1), level.Bores[n].transform.localScale);
            Assert.Null(GameObject.Find(level.Stops[n].name));
        }
        Assert.True(level.Drill.box2.activeSelf && !level.Drill.arrow2.activeSelf && !level.Drill.arrow3.activeSelf);
        Assert.True(level.Dialog.activeSelf);
    }

    [Fact]
    public void FirstChainDrillsMission3ThenHandsOverToDrill5()
    {
        GameObject dialog = Level(1);
        GameObject truck = DrillSite(1);
        drill4 first = truck.AddComponent<drill4>();
        first.camer = Hidden("camera");
        first.rock = new GameObject("rock");
        first.rock1 = Hidden("rock1");
        drill5 second = truck.AddComponent<drill5>();
        second.enabled = false;
        second.camer1 = Hidden("camera1");
        second.rocked = new GameObject("rocked");
        second.rocks = Hidden("rocks");
        // Drill returns the zone so the test can part from it before entering the next one.
        GameObject zone = Drill(truck, "Mission3");
        Assert.True(!first.rock.activeSelf && first.rock1.activeSelf);
        Engine.Step(Frame);
        // Finishing Mission3 sets stage 2, shows go_Level21, enables drill5 and swaps HUD 3 for
        // HUD 4.
        Assert.Equal(2, GameManager.Instance.b);
        Assert.True(GameManager.Instance.go_Level21.activeSelf && second.enabled);
        Assert.True(bl_HudManager.instance.Huds[3].Hide && !bl_HudManager.instance.Huds[4].Hide);
        // Three seconds later drill4 has removed itself and the truck can move again.
        Engine.Step(Frame, (int)(3 / Frame));
        Assert.Null(truck.GetComponent<drill4>());
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Engine.Part(truck, zone);
        Drill(truck, "Mission31");
        Assert.True(!second.rocked.activeSelf && second.rocks.activeSelf);
        Engine.Step(Frame);
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void SecondChainDrillsMission1ThenHandsOverToDrill3()
    {
        GameObject dialog = Level(1);
        GameObject truck = DrillSite(2);
        drill2 first = truck.AddComponent<drill2>();
        first.camer1 = Hidden("camera");
        first.rocked = new GameObject("rocked");
        first.rocks = Hidden("rocks");
        drill3 second = truck.AddComponent<drill3>();
        second.enabled = false;
        second.camer1 = first.camer1;
        second.rocked = new GameObject("rocked2");
        second.rocks = Hidden("rocks2");
        GameObject zone = Drill(truck, "Mission1");
        Engine.Step(Frame);
        // This chain sets stage 3 instead, shows go_Level12 and shows HUD 2.
        Assert.Equal(3, GameManager.Instance.b);
        Assert.True(GameManager.Instance.go_Level12.activeSelf && second.enabled && !bl_HudManager.instance.Huds[2].Hide);
        Engine.Step(Frame, (int)(3 / Frame));
        Assert.Null(truck.GetComponent<drill2>());
        Assert.True(Button("PauseBtn").enabled);
        Engine.Part(truck, zone);
        Drill(truck, "Mission2");
        // Mission2 shows go_Level11 over go_Level1, and the dialog follows one frame later.
        Assert.True(GameManager.Instance.go_Level11.activeSelf && !GameManager.Instance.go_Level1.activeSelf);
        Assert.False(dialog.activeSelf);
        Engine.Step(Frame);
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void SingleSiteDrillsMission42AndEndsTheLevel()
    {
        GameObject dialog = Level(1);
        drill10 site = DrillSite(3).AddComponent<drill10>();
        site.camer1 = Hidden("camera");
        site.rocked = new GameObject("rocked");
        site.rocks = Hidden("rocks");
        // The drill's timer starts once, though the truck stays in the zone for all its 5 s.
        TextWriter console = Console.Out;
        // Debug.Log prints through Console.Out, so swapping the writer captures the drill's log;
        // finally restores it even if Drill throws.
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Drill(site.gameObject, "Mission42");
        }
        finally
        {
            Console.SetOut(console);
        }
        // Splitting leaves an empty last entry that does not match, so only logged lines are
        // counted.
        Assert.Single(log.ToString().Split(Environment.NewLine), line => line == "true");
        Assert.True(!site.rocked.activeSelf && site.rocks.activeSelf);
        Assert.True(GameManager.Instance.go_Level11.activeSelf && !GameManager.Instance.go_Level1.activeSelf);
        Engine.Step(Frame);
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void SiteOfAnotherStageKeepsItsButtonsOffSoPressesDoNothing()
    {
        GameObject dialog = Level(1);
        drill10 site = DrillSite(1).AddComponent<drill10>();
        site.camer1 = Hidden("camera");
        // drill10 on a stage 1 site must ignore Mission42: no raised drill, no drilldown, no
        // particles on pp and no dialog.
        Drill(site.gameObject, "Mission42");
        Assert.False(GameManager.Instance.up || GameController.drilldown);
        Assert.False(GameObject.Find("pp").GetComponent<ParticleSystem>().isPlaying || dialog.activeSelf);
    }

    [Fact]
    public void StopZoneParksTheTruckAndDownSwitchesTheArrows()
    {
        Level(3);
        GameObject truck = DrillSite(1);
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        reposition stop = truck.AddComponent<reposition>();
        stop.camer = Hidden("CameraLevel1");
        // down is enabled by hand here, unlike the four-stop run, where reaching the stop enabled
        // it.
        Button("down").enabled = true;
        Engine.Touch(truck, new GameObject("stop") { tag = "stop" });
        Engine.Step(Frame, 2);
        // Two frames in, Camera is off, CameraLevel1 is on, the truck is frozen at (660.3, 195.2,
        // -117.06) and the ground has stopped scrolling.
        Assert.True(!camera.GetComponent<Camera>().enabled && stop.camer.activeSelf);
        Assert.True(truck.GetComponent<Rigidbody>().isKinematic && Shown("arrowpoint11").enabled);
        Assert.Equal(0, GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed);
        AssertNear(new Vector3(660.3f, 195.2f, -117.06f), truck.transform.localPosition);
        DrillLevel.Press("down");
        Engine.Step(Frame);
        Assert.True(!Shown("arrowpoint11").enabled && Shown("arrowpoint21").enabled);
    }

    [Fact]
    public void DumpTipsTheLoadAndEndsTheLevel()
    {
        GameObject dialog = Level(9);
        DrillSite(1);
        GameObject suv = new GameObject("Model_Cars_SUV ");
        suv.AddComponent<Rigidbody>();
        truckdown dump = suv.AddComponent<truckdown>();
        dump.camer1 = Hidden("camera");
        GameObject rock = new GameObject("rock99");
        BoxCollider tech = new GameObject("tech").AddComponent<BoxCollider>();
        Engine.Touch(suv, new GameObject("Mission6") { tag = "Mission6" });
        Engine.Step(Frame, 2);
        // Mission6 freezes the SUV, shows the dumb marker and button, hides HUD 11 and shows
        // go_Level1.
        Assert.True(suv.GetComponent<Rigidbody>().isKinematic && Shown("dumb").enabled && Button("dumb").enabled);
        Assert.True(bl_HudManager.instance.Huds[11].Hide);
        Assert.True(GameManager.Instance.go_Level1.activeSelf && !GameManager.Instance.go_Level11.activeSelf);
        DrillLevel.Press("dumb");
        Engine.Step(Frame);
        // Pressing dumb adds a Rigidbody to rock99 and enables tech for about one second.
        Assert.NotNull(rock.GetComponent<Rigidbody>());
        Assert.True(tech.enabled);
        Engine.Step(Frame, (int)(1 / Frame));
        Assert.True(!tech.enabled && dialog.activeSelf);
        // Afterwards rock99 still has one Rigidbody, so the press must not add one per frame.
        Assert.Single(rock.GetComponents<Rigidbody>());
        Assert.True(GameManager.Instance.go_Level11.activeSelf && !GameManager.Instance.go_Level1.activeSelf);
    }
}
