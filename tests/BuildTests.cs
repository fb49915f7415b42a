/*
 * Checks that starting the engine, waiting four seconds, then raising the lever to 0.8 lifts the
 * helicopter more than two units within three seconds without logged errors.
 */
using UnityEngine;
using Xunit;

public class BuildTests : GameTest
{
    [Fact]
    public void EngineAndLeverLiftTheHelicopterOffTheGround()
    {
        Load("Level_12_uh60");
        GameObject heli = Find("player_Helicopter");
        float start = heli.transform.position.y;

        Host.Tap("engine_button");
        Host.Seconds(4);
        SetLever(0.8f);
        Host.Seconds(3);

        Assert.True(heli.transform.position.y > start + 2, $"height {heli.transform.position.y}");
        Assert.Empty(Host.errors);
    }
}
