/*
 * Loads the scene anew through Program.Build, feeds it a list of input lines, and checks that the
 * captured console output (anything logged, then the final status line) contains an expected piece
 * of text. Each theory row gives that text first and then the lines to play; the fact checks the
 * velocity of a fired bullet.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static string Play(params string[] events)
    {
        StringWriter log = new();
        Console.SetOut(log);
        SceneManager.build = Program.Build;
        SceneManager.LoadScene(0);
        // Every game starts with the pointer at (10, 0), to the right of the gun at the origin,
        // unless an event moves it.
        Input.mousePosition = new Vector3(10, 0);
        Array.ForEach(events, Program.Run);
        return log + Program.Status();
    }

    [Theory]
    [InlineData("gun -90 ", "mouse 0 -10")]
    [InlineData("bullets 1 shots 1 grounded False velocity (-5, 0)", "press")]
    [InlineData("bullets 0", "press", "bullet OnCollisionEnter2D ground")]
    [InlineData("bullets 1", "press", "frames 99")]
    [InlineData("bullets 0", "press", "frames 101")]
    [InlineData("player gone | You Lost :( / Try again ! / button False", "press", "spike OnCollisionEnter2D player", "goal OnTriggerEnter2D bullet")]
    [InlineData("bullets 1", "press", "spike OnCollisionEnter2D bullet")]
    [InlineData("| You Won :) / Play Again ! / button True", "goal OnTriggerEnter2D player")]
    [InlineData("Still In Development !!!", "manager NextLevel")]
    [InlineData("| In Devlopment :) / Play Again ! / button False", "goal OnTriggerEnter2D player", "manager NextLevel")]
    [InlineData("shots 2 grounded False velocity (0, 0)", "press", "spike OnCollisionEnter2D player", "manager Again")]
    [InlineData("bullets 2 shots 2 grounded True", "press", "press", "press", "player OnCollisionStay2D ground")]
    [InlineData("grounded False", "player OnCollisionStay2D ground", "player OnCollisionExit2D ground")]
    public void SceneShowsWhatTheEventsDid(string shown, params string[] events) => Assert.Contains(shown, Play(events));

    [Fact]
    public void BulletFliesAlongTheAimAtSpeed20()
    {
        Play("press");
        // Find returns the fired copy because the template bullet is no longer in the scene.
        Assert.Equal(new Vector2(20, 0), Program.Find("bullet").GetComponent<Rigidbody2D>().linearVelocity);
    }
}
