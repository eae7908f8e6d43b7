using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One test a job, through the scripts as the host joins them; the engine's state is static, so the tests
// stay in this one class and run one at a time.
public class GameTests
{
    readonly List<string> loads = new List<string>();

    public GameTests()
    {
        Engine.Reset();
        Engine.sceneLoader = loads.Add;
    }

    [Fact]
    public void SplashLoadsNewOnceFourSecondsHavePassed()
    {
        new GameObject("Health").AddComponent<Health>();
        Engine.Frame(1);
        Engine.Frame(3.9f);
        Assert.Empty(loads);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { "New" }, loads);
    }
}
