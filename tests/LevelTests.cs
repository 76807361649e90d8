using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void LevelOneStartsWithItsAmmoTimeGoalAndTargetsFrozenUntilPlay()
    {
        MenuManager.LevelNo = 1;
        Frames(29);
        Application.LoadLevel("Classic");
        Frames(2);
        GameManager game = Find<GameManager>();
        Assert.Equal(25, game.Guns[0].bulletsLeft);
        Assert.Equal(40, game.totalScore);
        Assert.Equal(5, Object.FindObjectsOfType<Target>().Length);
        Assert.Equal(0, Time.timeScale);
    }
}
