// The start: does the host's part for one tournament match. It presses the menu's tournament button,
// builds the objects that the gameTurnuva scene would hold, runs the engine stand-in's frames to full
// time, sends the ball "top" into the goals as the physics engine would, and prints what the scripts show.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        PlayerPrefs.DeleteAll();
        MatchScene.Thing("mainMenu").AddComponent<playGame>().gameObject.SendMessage("PlayGameTurnuva");
        Console.WriteLine($"Level {Application.loadedLevelName}, time scale {Time.timeScale}");
        MatchScene scene = new MatchScene("inter");
        startGameTurnuva game = scene.game;
        AudioSource whistle = game.whistle.GetComponent<AudioSource>();

        // The ball enters a goal at these match clock readings: home scores twice, away once.
        (int clock, GameObject goal)[] shots =
            { (80, scene.homeGoal.gameObject), (55, scene.awayGoal.gameObject), (30, scene.homeGoal.gameObject) };
        int shot = 0;
        string countdown = null;
        bool kickedOff = false;
        while (!game.winText.activeSelf && !game.lostText.activeSelf && !game.drawText.activeSelf)
        {
            Host.Frame();
            if (game.timeText.enabled && game.timeText.text != countdown)
                Console.WriteLine($"Countdown: {countdown = game.timeText.text}");
            if (!kickedOff && !scene.top.isKinematic)
            {
                kickedOff = true;
                Console.WriteLine($"Kick-off: whistle {whistle.isPlaying}, ball velocity {scene.top.velocity}, match clock {game.matchTimerText.text}");
                whistle.Stop();
            }
            if (kickedOff && shot < shots.Length && game.matchTimer <= shots[shot].clock)
            {
                shots[shot++].goal.SendMessage("OnTriggerEnter", scene.top.GetComponent<Collider>());
                Console.WriteLine($"Goal at {game.matchTimer}': home {scene.homeGoal.scoreText.text} - {scene.awayGoal.scoreText.text} away");
            }
        }
        string result = game.winText.activeSelf ? "win" : game.lostText.activeSelf ? "lost" : "draw";
        Console.WriteLine($"Full time: home {scene.homeGoal.scoreText.text} - {scene.awayGoal.scoreText.text} away, the {result} text is shown, whistle {whistle.isPlaying}");
    }
}
