/*
 * Drives the loading and delivery scripts TruckTrigger, level, level1, move and gameoverTrigger
 * through bare GameObjects that carry the names and tags those scripts look for. Each test picks a
 * level with Level, feeds contacts through Engine.Touch, Part and Hit, and advances time with
 * Engine.Step. It then checks parenting, poses, active flags and positions. Data rows pair a level
 * number with the values that level is expected to produce.
 */
using UnityEngine;
using Xunit;

/// <summary>Loading, deliveries, knocked boxes and the sliding pieces.</summary>
public class DeliveryTests : SceneTest
{
    /// <summary>
    /// Creates a load tagged trucktrigger at local (5, 5, 5), touches it to the mount and steps one
    /// frame so the trigger has reacted. The load is returned so callers can check whether it got
    /// parented.
    /// </summary>
    static GameObject Load(GameObject mount)
    {
        GameObject load = new GameObject("load") { tag = "trucktrigger" };
        load.transform.localPosition = new Vector3(5, 5, 5);
        Engine.Touch(mount, load);
        Engine.Step(Frame);
        return load;
    }

    [Theory]
    [InlineData(1, "lock", 0f, 0f, 0f, 270f, 78f)]
    [InlineData(5, "lock", 0f, -5.3f, -0.77f, 0f, 90f)]
    [InlineData(6, "lock1", 0f, -5.4f, 0f, 0f, 97f)]
    [InlineData(7, "lock1", 1f, -6.7f, -0.2f, 0f, 15f)]
    [InlineData(8, "lock1", 0f, 0f, 0f, 270f, 97f)]
    public void LoadIsMountedInTheLevelsPose(int level, string name, float x, float y, float z, float pitch, float yaw)
    {
        Level(level);
        GameObject mount = new GameObject(name);
        TruckTrigger trigger = mount.AddComponent<TruckTrigger>();
        GameObject load = Load(mount);
        // The load must become a child of the mount in the level's pose, for example position (0,
        // 0, 0) and angles (270, 78, 0) on level 1.
        Assert.Same(mount.transform, load.transform.parent);
        AssertNear(new Vector3(x, y, z), load.transform.localPosition);
        AssertNear(new Vector3(pitch, yaw, 0), load.transform.localEulerAngles);
        // Only the level 7 row expects the trigger to switch itself off after mounting.
        Assert.Equal(level != 7, trigger.enabled);
    }

    [Fact]
    public void CutterConsumesTheLoadAndStartsTurning()
    {
        Level(2);
        TruckTrigger trigger = new GameObject("lock").AddComponent<TruckTrigger>();
        trigger.boxe = Hidden("boxe");
        trigger.truck = Hidden("truck");
        GameObject cutt = new GameObject("cutt");
        // start begins disabled so the test can see the delivery turn it on.
        cutt.AddComponent<start>().enabled = false;
        Load(trigger.gameObject);
        // On level 2 the load is destroyed rather than mounted, and one frame later the cutter has
        // turned to 100 degrees about y.
        Assert.Null(GameObject.Find("load"));
        Assert.True(trigger.boxe.activeSelf && trigger.truck.activeSelf && cutt.GetComponent<start>().enabled);
        Engine.Step(Frame);
        Assert.Equal(100, cutt.transform.localEulerAngles.y, 2);
    }

    [Fact]
    public void SecondLoadIsIgnoredUntilCheckIsCleared()
    {
        Level(6);
        GameObject mount = new GameObject("lock1");
        TruckTrigger trigger = mount.AddComponent<TruckTrigger>();
        Load(mount);
        // While check is still set from the first load, a second load stays unparented; clearing
        // check lets the next one mount.
        Assert.Null(Load(mount).transform.parent);
        trigger.check = false;
        Assert.Same(mount.transform, Load(mount).transform.parent);
    }

    [Theory]
    [InlineData(3, "1 arrow boxes B_slab1Collider", "3 arrow2 boxes2 B_slab3Collider")]
    [InlineData(7, "1 wallar sidew1 sidewallcollider1", "3 wallar2 sidew3 sidewallcollider3")]
    [InlineData(8, "11 arrow81 slab1 B_slab1Collider1", "2 arrow82 slab2 B_slab2Collider")]
    public void TwoDropsDeliverTheLoadsAndEndTheLevel(int levelNumber, string first, string second)
    {
        GameObject dialog = Level(levelNumber);
        GameObject truck = new GameObject("truck");
        level drops = truck.AddComponent<level>();
        GameObject mount = new GameObject("lock1");
        TruckTrigger trigger = mount.AddComponent<TruckTrigger>();
        Engine.Step(Frame);
        foreach (string drop in new[] { first, second })
        {
            // tag, arrow, delivered piece, drop point's collider
            string[] parts = drop.Split(' ');
            GameObject arrow = new GameObject(parts[1]), piece = Hidden(parts[2]);
            // The data row names level's fields, so they must match exactly; otherwise GetField
            // gives null and SetValue throws.
            typeof(level).GetField(parts[1]).SetValue(drops, arrow);
            typeof(level).GetField(parts[2]).SetValue(drops, piece);
            // A load under the mount and check set to true stand for an already loaded truck,
            // without going through Load.
            new GameObject("load").transform.parent = mount.transform;
            trigger.check = true;
            Engine.Touch(truck, new GameObject(parts[3]) { tag = parts[0] });
            Engine.Step(Frame);
            Assert.Null(GameObject.Find("load"));
            Assert.Null(GameObject.Find(parts[3]));
            // Each drop must destroy the load and the drop point's collider, hide its arrow, show
            // its piece and clear check.
            Assert.True(!arrow.activeSelf && piece.activeSelf && !trigger.check);
        }
        Assert.False(dialog.activeSelf);
        // (int)(1 / Frame) frames cover one second, truncated; the dialog appears only after that
        // delay.
        Engine.Step(Frame, (int)(1 / Frame));
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void Level6DeliversTwiceThenShowsTheLastPieceAndTheDialog()
    {
        GameObject dialog = Level(6);
        GameObject truck = new GameObject("truck");
        level drops = truck.AddComponent<level>();
        drops.unloadingbox = new GameObject("unloadingbox");
        drops.boxes4 = Hidden("boxes4");
        drops.boxes5 = Hidden("boxes5");
        drops.boxes6 = Hidden("boxes6");
        GameObject mount = new GameObject("lock1");
        TruckTrigger trigger = mount.AddComponent<TruckTrigger>();
        GameObject point = new GameObject("point") { tag = "Mission" };
        Load(mount);
        // The first contact with the Mission point hides unloadingbox, shows boxes4 and clears
        // check.
        Engine.Touch(truck, point);
        Engine.Step(Frame);
        Assert.True(!drops.unloadingbox.activeSelf && drops.boxes4.activeSelf && !trigger.check);
        Assert.Null(GameObject.Find("load"));
        Engine.Part(truck, point);
        Load(mount);
        Engine.Touch(truck, point);
        Engine.Step(Frame);
        Engine.Step(Frame, (int)(1 / Frame));
        // One second after the second delivery only boxes5 has appeared; boxes6 and the dialog
        // follow a second later.
        Assert.True(drops.boxes5.activeSelf && !dialog.activeSelf);
        Engine.Step(Frame, (int)(1 / Frame));
        Assert.True(drops.boxes6.activeSelf && dialog.activeSelf);
    }

    [Fact]
    public void EachKnockHidesItsOwnBoxGroup()
    {
        Level(4);
        level1 knock = new GameObject("truck").AddComponent<level1>();
        GameObject[] groups = { knock.boxes = new GameObject("boxes"), knock.boxes1 = new GameObject("boxes1"), knock.boxes2 = new GameObject("boxes2"), knock.boxes3 = new GameObject("boxes3") };
        for (int n = 0; n < 4; n++)
        {
            // Boxes are tagged 1 to 4, and after the knock tagged n + 1, groups 0 to n are hidden;
            // the second knock (n = 1) leaves only boxes2 and boxes3 showing.
            Engine.Hit(knock.gameObject, new GameObject("box") { tag = (n + 1).ToString() });
            Engine.Step(Frame);
            for (int group = 0; group < 4; group++)
                Assert.Equal(group > n, groups[group].activeSelf);
        }
    }

    static readonly string[] Trucks = { "Cement_Truck", "Cement_Truck1", "Cement_Truck2", "Cement_Truck4", "Cement_Truck5", "Cement_Truck6" };

    /// <summary>
    /// Each move reads as object name, axis and expected local coordinate; levels 10 and 9 repeat
    /// moves also seen on levels 3 and 7.
    /// </summary>
    [Theory]
    [InlineData(3, 4f, "Cement_Truck x -425.57")]
    [InlineData(6, 2.7f, "Cement_Truck2 x 7")]
    [InlineData(7, 1.5f, "Cement_Truck4 z 193", "Cement_Truck1 z 345.4")]
    [InlineData(8, 1.1f, "Cement_Truck6 z -109", "Cement_Truck5 z 48")]
    [InlineData(10, 1.5f, "Cement_Truck x -425.57")]
    [InlineData(9, 4f, "Cement_Truck1 z 345.4")]
    public void KestrelSlidesTheLevelsCementTrucks(int level, float seconds, params string[] moves)
    {
        Level(level);
        foreach (string name in Trucks)
            new GameObject(name);
        GameObject gate = new GameObject("gate");
        gate.AddComponent<move>();
        AssertSlides(gate, "kestrel1", seconds, moves, Trucks);
    }

    static readonly string[] Pieces = { "DrawCall_4", "DrawCall13", "DrawCall11" };

    [Theory]
    [InlineData(3, 4f, "DrawCall_4 z 483")]
    [InlineData(4, 8f, "DrawCall13 z 460")]
    [InlineData(8, 4f, "DrawCall_4 z 420")]
    public void BelnetiaSlidesTheLevelsPiece(int level, float seconds, string piece)
    {
        Level(level);
        foreach (string name in Pieces)
            new GameObject(name);
        GameObject gate = new GameObject("gate");
        gate.AddComponent<gameoverTrigger>();
        AssertSlides(gate, "belnetia", seconds, new[] { piece }, Pieces);
    }

    [Fact]
    public void Level5MovesDrawCall11FirstThenDrawCall4()
    {
        Level(5);
        foreach (string name in Pieces)
            new GameObject(name);
        GameObject gate = new GameObject("gate");
        gate.AddComponent<gameoverTrigger>();
        AssertSlides(gate, "belnetia", 3, new[] { "DrawCall11 x -19" }, Pieces);
        // Level 5 needs two passes through belnetia: DrawCall11 moves along x first, and the
        // second call no longer lists it.
        AssertSlides(gate, "belnetia", 3, new[] { "DrawCall_4 z 465" }, "DrawCall_4", "DrawCall13");
    }
}
