using UnityEngine;
using Xunit;

/// <summary>Job 14: the ground.</summary>
public class SceneryTests : SceneTest
{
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
        Assert.Equal(0, material.GetTextureOffset("_MainTex").y);
    }
}
