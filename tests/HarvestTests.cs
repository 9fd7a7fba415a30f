/*
 * Checks the harvester scripts game2, game3, game4 and gamewin. Zones count only while the drill
 * is lowered with the harvester button, the BeforeComplete panel slides in after a set number of
 * zones, and the last zone ends the level.
 */
using UnityEngine;
using Xunit;

/// <summary>The harvester's zones and its drill.</summary>
public class HarvestTests : SceneTest
{
    [Theory]
    [InlineData(5, 11, "13 23 34 42 14 24 35 43 15 25 36 45 40")]
    [InlineData(6, 11, "16 26 37 46 17 27 38 47 18 28 39 48 50")]
    [InlineData(8, 12, "51 52 53 54 55 56 57 58 59 60 61 62 63 64 65 66")]
    public void ZonesSlideThePanelInThenEndTheLevel(int level, int panelAt, string zones)
    {
        GameObject dialog = Level(level);
        GameObject harvester = new GameObject("Harverest");
        harvester.AddComponent<Rigidbody>();
        // Levels 5, 6 and 8 use game2, game3 and game4; before is set through reflection because
        // counter is typed only as MonoBehaviour.
        MonoBehaviour counter = level == 5 ? harvester.AddComponent<game2>() : level == 6 ? harvester.AddComponent<game3>() : harvester.AddComponent<game4>();
        GameObject before = new GameObject("before");
        counter.GetType().GetField("before").SetValue(counter, before);
        GameObject panel = new GameObject("BeforeComplete");
        panel.transform.localPosition = new Vector3(10, 0, 0);
        DrillLevel.Press("harvester");
        string[] names = zones.Split(' ');
        for (int n = 1; n <= names.Length; n++)
        {
            // Zone names join colider with the row's numbers, so level 8 touches colider51 to
            // colider66 and slides the panel in at the twelfth.
            Engine.Touch(harvester, new GameObject("colider" + names[n - 1]) { tag = "Mission" });
            Engine.Step(Frame);
            if (n == panelAt)
            {
                // Two frames after that zone the panel sits at x 0 and before shows; two frames
                // later before hides.
                Engine.Step(Frame, 2);
                Assert.Equal(0, panel.transform.localPosition.x, 3);
                Assert.True(before.activeSelf);
                Engine.Step(Frame, 2);
                Assert.False(before.activeSelf);
            }
            Assert.Equal(n == names.Length, dialog.activeSelf);
        }
        Assert.True(harvester.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void ZoneCountsOnceAndNotWhileTheDrillIsRaised()
    {
        Level(5);
        GameObject harvester = new GameObject("Harverest");
        harvester.AddComponent<game2>();
        GameObject zone = new GameObject("colider13") { tag = "Mission" };
        Engine.Touch(harvester, zone);
        Engine.Step(Frame);
        // A zone touched before the drill is lowered does not count; i is static on game2.
        Assert.Equal(0, game2.i);
        DrillLevel.Press("harvester");
        for (int n = 0; n < 2; n++)
        {
            Engine.Part(harvester, zone);
            Engine.Touch(harvester, zone);
            Engine.Step(Frame);
        }
        // Parting and touching the same zone twice still counts it once.
        Assert.Equal(1, game2.i);
    }

    [Fact]
    public void DrillSpinsOnlyWhileLowered()
    {
        Level(5);
        Transform drill = new GameObject("drill").transform;
        new GameObject("Harverest").AddComponent<gamewin>();
        Engine.Step(Frame, 2);
        Assert.Equal(0, drill.localEulerAngles.y);
        DrillLevel.Press("harvester");
        Engine.Step(Frame, 2);
        AssertNear(new Vector3(0, 200, 0), drill.localEulerAngles);
        DrillLevel.Press("harvester");
        Engine.Step(Frame, 2);
        Assert.Equal(200, drill.localEulerAngles.y, 2);
    }
}
