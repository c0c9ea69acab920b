using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void SplashShowsThenMainMenuLoadsWithItsButtons()
    {
        Scenes.Start();
        Frames(2);
        Assert.True(Drawn("guiMenuBackground"));
        Assert.Equal(new[] { "load splash" }, Engine.Log);
        Frames(158);
        Assert.Equal(new[] { "load splash", "load mainMenu" }, Engine.Log);
        Assert.True(Drawn("guiNewGameButton") && Drawn("guiOptionsButton") && Drawn("guiLevelSelect"));
    }
}
