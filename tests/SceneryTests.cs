/*
 * Checks the scenery scripts: mixing with its swinging Mixer and two sand drop points, pointArrow
 * bobbing Arrow4, repeattex scrolling the ground texture and tagScrript scaling the level tags.
 * Each test creates the objects the script looks up by name, steps frames and compares angles,
 * positions, scales or offsets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mixer, the arrow, the ground and the level tags.</summary>
public class SceneryTests : SceneTest
{
    [Fact]
    public void MixerSwingsAndTheDropPointsFillTheSand()
    {
        Level(9);
        Transform mixer = new GameObject("Mixer").transform;
        mixing plant = new GameObject("plant").AddComponent<mixing>();
        plant.camer = Hidden("camera");
        plant.mixin = Hidden("mixin");
        plant.mixin1 = Hidden("mixin1");
        ParticleSystem particles = new GameObject("Particle").AddComponent<ParticleSystem>();
        GameObject truck = new GameObject("Model_Trucks_Flatbed 3 (1)");
        truck.AddComponent<Rigidbody>();
        foreach (string name in new[] { "ddddd", "ddddd (1)", "MixingCamera", "Sand 3D Model (10)", "Sand 3D Model (12)" })
            new GameObject(name);
        // The Mixer reaches 35 degrees about x in five frames and is back at 0 four frames later.
        Engine.Step(Frame, 5);
        Assert.Equal(35, mixer.localEulerAngles.x, 2);
        Engine.Step(Frame, 4);
        Assert.Equal(0, mixer.localEulerAngles.x, 2);

        // Drop point 1 parks the truck at (481, 195.21, -155.12), removes ddddd, shows the camera
        // and starts the particles; mixin shows a second later and the truck is released six
        // seconds after that.
        Engine.Touch(plant.gameObject, new GameObject("drop1") { tag = "1" });
        Engine.Step(Frame);
        Assert.True(plant.camer.activeSelf && particles.isPlaying && truck.GetComponent<Rigidbody>().isKinematic);
        Assert.Null(GameObject.Find("ddddd"));
        AssertNear(new Vector3(481f, 195.21f, -155.12f), truck.transform.localPosition);
        Engine.Step(Frame, (int)(1 / Frame));
        Assert.True(plant.mixin.activeSelf);
        Engine.Step(Frame, (int)(6 / Frame));
        Assert.True(!truck.GetComponent<Rigidbody>().isKinematic && !particles.isPlaying && !plant.camer.activeSelf);
        // MixingCamera then sits at (-68, 7.5, -45.5), and four seconds later sand (10) has risen
        // to y 3.65.
        AssertNear(new Vector3(-68f, 7.5f, -45.5f), GameObject.Find("MixingCamera").transform.localPosition);
        Engine.Step(Frame, (int)(4 / Frame));
        Assert.Equal(3.65f, GameObject.Find("Sand 3D Model (10)").transform.localPosition.y, 3);

        // Drop point 2 parks the truck at (478, 195.21, -181) and fills sand (12) to y 3.3 eleven
        // seconds later.
        Engine.Touch(plant.gameObject, new GameObject("drop2") { tag = "2" });
        Engine.Step(Frame);
        Assert.True(particles.isPlaying && truck.GetComponent<Rigidbody>().isKinematic);
        AssertNear(new Vector3(478f, 195.21f, -181f), truck.transform.localPosition);
        Engine.Step(Frame, (int)(6 / Frame));
        Assert.True(plant.mixin1.activeSelf && !truck.GetComponent<Rigidbody>().isKinematic && !particles.isPlaying);
        Engine.Step(Frame, (int)(5 / Frame));
        Assert.Equal(3.3f, GameObject.Find("Sand 3D Model (12)").transform.localPosition.y, 3);
    }

    [Fact]
    public void ArrowBobsUpAndBack()
    {
        Transform arrow = new GameObject("Arrow4").transform;
        new GameObject("pointer").AddComponent<pointArrow>();
        Engine.Step(Frame, 5);
        // Arrow4 rises to 0.1 in five frames and is back at 0 four frames later.
        Assert.Equal(0.1f, arrow.localPosition.y, 3);
        Engine.Step(Frame, 4);
        Assert.Equal(0, arrow.localPosition.y, 3);
    }

    [Fact]
    public void GroundScrollsWithTimeAndSnapsBackAtSpeedZero()
    {
        GameObject ground = new GameObject("Rectangle001");
        Material material = ground.AddComponent<MeshRenderer>().material;
        repeattex scroll = ground.AddComponent<repeattex>();
        scroll.scrollSpeed = 0.3f;
        Engine.Step(Frame, 4);
        Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").y, 3);
        scroll.scrollSpeed = 0;
        Engine.Step(Frame);
        // Speed 0 must reset the offset to exactly 0, since this Assert.Equal has no precision.
        Assert.Equal(0, material.GetTextureOffset("_MainTex").y);
    }

    [Fact]
    public void TagsScaleInThenOutTenSecondsLaterOnce()
    {
        Level(1);
        GameManager.Instance.showtag = true;
        Transform[] tags = Enumerable.Range(1, 8).Select(n => new GameObject("tag" + n).transform).ToArray();
        // tag8 keeps its scale of 1, so only tag1 to tag7 start at 0.
        for (int n = 0; n < 7; n++)
            tags[n].localScale = new Vector3(0, 0, 0);
        new GameObject("tags").AddComponent<tagScrript>();
        Engine.Step(Frame, 8);
        Assert.All(tags, tag => AssertNear(new Vector3(1, 1, 1), tag.localScale));
        // The tags stay full size for 38 more frames and shrink to 0 fourteen frames later;
        // firsttimetag then being false shows the sequence runs once.
        Engine.Step(Frame, 38);
        Assert.All(tags, tag => AssertNear(new Vector3(1, 1, 1), tag.localScale));
        Engine.Step(Frame, 14);
        Assert.All(tags, tag => AssertNear(new Vector3(0, 0, 0), tag.localScale));
        Assert.False(GameManager.Instance.firsttimetag);
    }
}
