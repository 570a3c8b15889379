using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void L1_achilles_plays_the_intro_and_asks_for_s1()
    {
        var screen = Obj("screen", active: false);
        Obj("intro").AddComponent<achilles>().screen = screen.transform;
        Engine.Run(1.1f);
        Assert.True(screen.activeSelf);
        Engine.Run(2.1f);
        Assert.False(screen.activeSelf);
        Assert.Equal("", Application.loadedLevelName);
        Engine.Run(0.4f);
        Assert.Equal("s1", Application.loadedLevelName);
    }
}
