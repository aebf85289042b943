/*
 * xUnit tests build a scene with Program.Scene and fire EasyJoystick events at it. After each
 * event they check the Animator's run flag and speed and the joystick's ruf flag. The last test
 * instead waits with Thread.Sleep, because the tutorial step lands after a delay.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class JoystickEventTests
{
    /// <summary>
    /// Packs run, speed and ruf into one tuple so a single Assert.Equal checks all three.
    /// </summary>
    static (bool, float, bool) State(JoystickEvent joystick)
    {
        Animator animator = joystick.GetComponent<Animator>();
        return (animator.GetBool("run"), animator.speed, joystick.ruf);
    }

    [Fact]
    public void PushRunsAtItsJoysticksSpeed()
    {
        JoystickEvent joystick = Program.Scene();
        EasyJoystick.Move("Move_Turn_Joystick1", 0.3f);
        Assert.Equal((true, 0.7f, false), State(joystick));
        EasyJoystick.Move("Move_Turn_Joystick1", -0.5f);
        Assert.Equal((true, 1f, true), State(joystick));
        EasyJoystick.Move("Move_Turn_Joystick2", 0.2f);
        Assert.Equal((true, 0.6f, true), State(joystick));
    }

    [Fact]
    public void ReleaseStopsTheRun()
    {
        JoystickEvent joystick = Program.Scene();
        EasyJoystick.Move("Move_Turn_Joystick1", 1);
        // The smaller second move comes before the release; after MoveEnd, run is false and speed
        // is back at 1.
        EasyJoystick.Move("Move_Turn_Joystick1", 0.3f);
        EasyJoystick.MoveEnd("Move_Turn_Joystick1");
        Assert.Equal((false, 1f, false), State(joystick));
    }

    [Fact]
    public void JumpingFreezesTheRun()
    {
        JoystickEvent joystick = Program.Scene();
        // alwJump is set before any move, so the move leaves run false and speed at the Animator's
        // default of 1.
        joystick.GetComponent<PlayerInputControllerC>().alwJump = true;
        EasyJoystick.Move("Move_Turn_Joystick1", 1);
        Assert.Equal((false, 1f, false), State(joystick));
    }

    [Fact]
    public void MoveStepPassesTwoSecondsAfterAMove()
    {
        Program.Scene();
        // FindObjectOfType returns the most recently created match, so this is the Tutorials from
        // the Scene call just above.
        Tutorials tutorials = Object.FindObjectOfType(typeof(Tutorials)) as Tutorials;
        EasyJoystick.Move("Move_Turn_Joystick1", 1);
        // Progress is still 1 after one second and 2 after three seconds in total, which brackets
        // the two-second step.
        Thread.Sleep(1000);
        Assert.Equal(1, tutorials.progress);
        Thread.Sleep(2000);
        Assert.Equal(2, tutorials.progress);
    }
}
