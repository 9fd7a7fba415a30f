using UnityEngine;
using Xunit;

// The scene and the scripts' statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clears the scene, time and the scripts' statics before each test.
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
}
