/*
 * Drives a kicked-off tournament match through goals, the opening countdown, full time and pause.
 * The checks cover score text, saved scores, sounds, frozen or free bodies and the match clock.
 * KickedOff builds the match and runs it past kick-off, and Shoot reports a goal-trigger entry
 * directly. Time moves only through Scene.Run and Host.Frame, so each assertion is tied to an
 * exact amount of elapsed level time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
    /// <summary>
    /// The countdown test shows kick-off lands between 4.4 and 4.6 seconds of level time, so after
    /// 4.6 seconds the bodies are already free.
    /// </summary>
    static MatchScene KickedOff()
    {
        Scene.Fresh("gameTurnuva");
        MatchScene scene = new MatchScene("inter");
        Scene.Run(4.6f);
        return scene;
    }

    /// <summary>
    /// Sends OnTriggerEnter with the given object's collider straight to the goal, so the goal
    /// reacts at once without any physics contact.
    /// </summary>
    static void Shoot(Component goal, GameObject ball) => goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());

    [Fact]
    public void GoalScoresOnceThenResetsAndKicksOff()
    {
        MatchScene scene = KickedOff();
        // Body 0 is lifted to y 20 so the later check can see the goal move it down by 0.3 while
        // freezing it.
        scene.bodies[0].position = new Vector3(-7, 20, 0);
        // Two entries in the same frame must still count as one goal, giving "1".
        Shoot(scene.homeGoal, scene.top.gameObject);
        Shoot(scene.homeGoal, scene.top.gameObject);
        Host.Frame();
        Assert.Equal("1", scene.homeGoal.scoreText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("playerScore"));
        Assert.True(Scene.Playing(scene.homeGoal.CrowdSound));
        Assert.All(scene.bodies, body => Assert.True(body.isKinematic));
        Assert.Equal(0.001f, scene.balls[0].GetComponent<Collider>().material.bounciness);
        Assert.Equal(20 - 0.3f, scene.bodies[0].position.y, 3);

        // About four seconds after the goal, the reset holds the ball kinematic at (-3, 12, 0) and
        // body 5 at (14.1, 2.5, 0). A shot during the reset does not score.
        Scene.Run(4);
        Assert.True(scene.top.isKinematic);
        Assert.Equal(new Vector3(-3, 12, 0), scene.top.position);
        Assert.Equal(new Vector3(14.1f, 2.5f, 0), scene.bodies[5].position);
        Shoot(scene.homeGoal, scene.top.gameObject);
        Assert.Equal("1", scene.homeGoal.scoreText.text);

        // Six seconds after the goal the restart has happened. isGoal is cleared, everything is
        // free, the whistle plays, the ball rises at 5 with a sideways speed within ±4, and
        // bounciness is back to 0.9 and 0.8.
        Scene.Run(2);
        Assert.False(scene.homeGoal.isGoal);
        Assert.False(scene.top.isKinematic);
        Assert.All(scene.bodies, body => Assert.False(body.isKinematic));
        Assert.True(Scene.Playing(scene.homeGoal.whistlleSound));
        Assert.InRange(scene.top.velocity.x, -4, 4);
        Assert.Equal(5, scene.top.velocity.y);
        Assert.Equal(0.9f, scene.balls[0].GetComponent<Collider>().material.bounciness);
        Assert.Equal(0.8f, scene.balls[5].GetComponent<Collider>().material.bounciness);
        // ballselect is the index of the one ball and floor out of six left active after the
        // restart.
        int shown = scene.homeGoal.ballselect;
        Assert.Equal(Enumerable.Range(0, 6).Select(i => i == shown), scene.balls.Select(ball => ball.activeSelf));
        Assert.Equal(Enumerable.Range(0, 6).Select(i => i == shown), scene.floors.Select(floor => floor.activeSelf));

        // Once the restart is over, a goal counts again and the score reaches "2".
        Shoot(scene.homeGoal, scene.top.gameObject);
        Assert.Equal("2", scene.homeGoal.scoreText.text);
    }

    [Fact]
    public void OnlyTheBallScoresAndAwayGoalsSaveTheOpponentsScore()
    {
        MatchScene scene = KickedOff();
        // A ball from the balls list and a player body entering the goal both leave the score at
        // "0". Only the object named top scores.
        Shoot(scene.awayGoal, scene.balls[0]);
        Shoot(scene.awayGoal, scene.bodies[0].gameObject);
        Host.Frame();
        Assert.Equal("0", scene.awayGoal.scoreText.text);
        Assert.False(Scene.Playing(scene.awayGoal.CrowdSound));

        // A goal in the away goal saves rakipScore as 1 and leaves playerScore and the home text
        // at 0.
        Shoot(scene.awayGoal, scene.top.gameObject);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("rakipScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerScore"));
        Assert.Equal("0", scene.homeGoal.scoreText.text);
    }

    [Fact]
    public void MatchCountsDownKicksOffAndRunsTheClock()
    {
        Scene.Fresh("gameTurnuva");
        MatchScene scene = new MatchScene("inter");
        startGameTurnuva game = scene.game;
        List<string> shown = new List<string>();
        // Records each new countdown text while checking that the text stays shown and every body
        // stays frozen before kick-off.
        while (Time.timeSinceLevelLoad < 4.4f)
        {
            Host.Frame();
            if (shown.LastOrDefault() != game.timeText.text) shown.Add(game.timeText.text);
            Assert.True(game.timeText.enabled);
            Assert.True(scene.top.isKinematic);
            Assert.All(scene.bodies, body => Assert.True(body.isKinematic));
        }
        Assert.Equal(new[] { "4", "3", "2", "1" }, shown);
        // Before kick-off the match already runs at 1.5 time scale and the game object's own audio
        // plays. The whistle and the match clock wait for kick-off.
        Assert.Equal(1.5f, Time.timeScale);
        Assert.True(Scene.Playing(game));
        Assert.False(Scene.Playing(game.whistle));
        Assert.False(game.matchTimerText.enabled);

        Scene.Run(0.2f);
        Assert.False(game.timeText.enabled);
        Assert.False(scene.top.isKinematic);
        Assert.All(scene.bodies, body => Assert.False(body.isKinematic));
        Assert.True(Scene.Playing(game.whistle));
        Assert.Equal(5, scene.top.velocity.y);
        Assert.True(game.matchTimerText.enabled);
        Assert.False(game.matchTimerTextKopya.enabled);

        // Runs to 31 seconds of level time, then one more frame so the clock text refreshes.
        Scene.Run(31 - Time.timeSinceLevelLoad);
        Host.Frame();
        Assert.Equal("72", game.matchTimerText.text);
    }

    [Theory]
    [InlineData(2, 1, "winText", "gameWinCanvas")]
    [InlineData(0, 1, "lostText", "gameOverCanvas")]
    [InlineData(1, 1, "drawText", "gameOverCanvas")]
    public void FullTimeShowsTheResultFreezesAllAndWhistlesOnce(int home, int away, string text, string canvas)
    {
        MatchScene scene = KickedOff();
        startGameTurnuva game = scene.game;
        // Stops the kick-off whistle so the later check sees only the full-time whistle.
        game.whistle.GetComponent<AudioSource>().Stop();
        // Goals go first to the home side and then to the away side. Each goal is followed by 6.1
        // seconds so the reset and restart finish before the next shot. Example: 2 and 1 means two
        // home goals, then one away goal.
        for (int goal = 0; goal < home + away; goal++)
        {
            Shoot(goal < home ? scene.homeGoal : scene.awayGoal, scene.top.gameObject);
            Scene.Run(6.1f);
        }
        // At 139.4 seconds no result is shown yet. By 0.2 seconds later, exactly the expected text
        // and canvas are active, in the order of the results array.
        Scene.Run(139.4f - Time.timeSinceLevelLoad);
        GameObject[] results = { game.winText, game.lostText, game.drawText, game.gameWinCanvas, game.gameOverCanvas };
        Assert.DoesNotContain(results, result => result.activeSelf);
        Assert.True(game.matchTimerText.enabled);
        Scene.Run(0.2f);
        Assert.Equal(new[] { text, canvas }, results.Where(result => result.activeSelf).Select(result => result.name));
        Assert.False(game.matchTimerText.enabled);
        Assert.True(game.matchTimerTextKopya.enabled);
        Assert.True(scene.top.isKinematic);
        Assert.All(scene.bodies, body => Assert.True(body.isKinematic));
        Assert.True(Scene.Playing(game.whistle));
        Assert.True(game.whistleIsPlayed);

        // A stopped whistle stays silent a second later, so the full-time whistle is played only
        // once.
        game.whistle.GetComponent<AudioSource>().Stop();
        Scene.Run(1);
        Assert.False(Scene.Playing(game.whistle));
    }

    [Fact]
    public void PauseHoldsTheClockAndResumeGoesOn()
    {
        MatchScene scene = KickedOff();
        startGameTurnuva game = scene.game;
        game.gameObject.SendMessage("PauseGame");
        string clock = game.matchTimerText.text;
        // A fixed count of frames is used because level time does not advance at time scale 0, and
        // 500 frames leave the clock text unchanged.
        Host.Frames(500);
        Assert.Equal(0, Time.timeScale);
        Assert.True(game.gamePauseCanvas.activeSelf);
        Assert.Equal(clock, game.matchTimerText.text);

        game.gameObject.SendMessage("ResumeGame");
        Assert.Equal(1.5f, Time.timeScale);
        Assert.False(game.gamePauseCanvas.activeSelf);
        // Three seconds of level time after resuming take the clock down by 2.
        Scene.Run(3);
        Host.Frame();
        Assert.Equal(int.Parse(clock) - 2, int.Parse(game.matchTimerText.text));
    }
}
