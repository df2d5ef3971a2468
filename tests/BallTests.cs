using System;
using UnityEngine;
using Xunit;

public class BallTests
{
    /// <summary>
    /// Sends the thing's Collider, as the engine passes one to trigger messages; the thing needs a
    /// Collider, which Body adds.
    /// </summary>
    static void Enter(Component trigger, string message, GameObject thing) => trigger.gameObject.SendMessage(message, thing.GetComponent<Collider>());

    [Fact]
    public void BallRescueLiftsABallSevenSecondsInTheCornerWithSteam()
    {
        Scene.Fresh("gameTurnuva");
        BallRescue corner = Scene.Add<BallRescue>("corner");
        corner.ball = MatchScene.Body("top");
        corner.buhar = Scene.Add<ParticleSystem>("buhar").gameObject;
        Host.Frame();
        Enter(corner, "OnTriggerEnter", corner.ball.gameObject);
        // The lift starts only after 7 s inside: there is none at 6.99 s, and there is an upward
        // velocity of 0.12 by 7.05 s.
        Scene.Run(6.99f);
        Assert.Equal(0, corner.ball.velocity.y);
        Scene.Run(0.06f);
        Assert.Equal(0.12f, corner.ball.velocity.y, 4);
        Assert.True(corner.buhar.GetComponent<ParticleSystem>().isPlaying);

        // Leaving stops the steam and the lift; the velocity then stays as it was.
        Enter(corner, "OnTriggerExit", corner.ball.gameObject);
        Vector3 lifted = corner.ball.velocity;
        Scene.Run(1);
        Assert.Equal(lifted, corner.ball.velocity);
        Assert.False(corner.buhar.GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void StackedBallIsThrownUpAndRandomStartKicksOff()
    {
        Scene.Fresh("gameTurnuva");
        Rigidbody stuck = MatchScene.Body("top"), moving = MatchScene.Body("football");
        stuck.gameObject.AddComponent<stackedball>();
        moving.gameObject.AddComponent<stackedball>();
        // A ball already moving upward is left alone; only the still one is thrown.
        moving.velocity = new Vector3(0, 0.1f, 0);
        Rigidbody kicked = MatchScene.Body("top");
        kicked.gameObject.AddComponent<randomStart>();
        Host.Frame();
        Assert.Equal(10, stuck.velocity.y);
        Assert.Equal(new Vector3(0, 0.1f, 0), moving.velocity);
        Assert.Equal(5, kicked.velocity.y);
        // Both throws take a whole-number x from -4 to 4 and a z from -4 to 4.
        foreach (Rigidbody ball in new[] { stuck, kicked })
            Assert.True(ball.velocity.x == MathF.Floor(ball.velocity.x) && ball.velocity.x >= -4 && ball.velocity.x <= 4 && ball.velocity.z >= -4 && ball.velocity.z <= 4);
    }

    [Theory]
    [InlineData(typeof(duvarjumpiptal), 0f)]
    [InlineData(typeof(zeminZipla), 0.95f)]
    public void BounceZonesSetTheBounceOfTheBallThatEnters(Type type, float bounce)
    {
        Scene.Fresh("gameTurnuva");
        MonoBehaviour zone = Scene.Add(type, new GameObject("zone"));
        // Same order as MatchScene.ballNames; a name the type lacks makes GetField give null, and
        // SetValue then throws.
        string[] fields = { "ball", "box", "basket", "rugby", "tennis", "beach" };
        GameObject[] balls = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            balls[i] = MatchScene.Body(MatchScene.ballNames[i]).gameObject;
            type.GetField(fields[i]).SetValue(zone, balls[i]);
        }
        Host.Frame();
        for (int i = 0; i < 6; i++)
        {
            // Reset every round so only the entered ball's change shows.
            foreach (GameObject ball in balls) ball.GetComponent<Collider>().material.bounciness = 0.5f;
            Enter(zone, "OnTriggerEnter", balls[i]);
            for (int j = 0; j < 6; j++) Assert.Equal(i == j ? bounce : 0.5f, balls[j].GetComponent<Collider>().material.bounciness);
        }
        // The ball named "top" matches none of the six fields, so nothing changes.
        Enter(zone, "OnTriggerEnter", MatchScene.Body("top").gameObject);
        Assert.Equal(0.5f, balls[0].GetComponent<Collider>().material.bounciness);
    }

    static kalefoul Area(out Rigidbody[] players)
    {
        Scene.Fresh("gameTurnuva");
        kalefoul area = Scene.Add<kalefoul>("kaleAlani");
        area.duvar = new GameObject("duvar").transform;
        area.duvar.position = new Vector3(19.56f, -7, 0);
        area.buzzer = MatchScene.Sound("buzzer").transform;
        players = new[] { MatchScene.Body("Player1"), MatchScene.Body("Player2"), MatchScene.Body("Player3") };
        Host.Frame();
        foreach (Rigidbody player in players) Enter(area, "OnTriggerEnter", player.gameObject);
        return area;
    }

    [Fact]
    public void WallRisesWhenAllThreeStayTenSecondsAndFallsWhenOneLeaves()
    {
        kalefoul area = Area(out Rigidbody[] players);
        // A foul needs all three inside for 10 s: there is none at 9.9 s and one at 10.1 s.
        Scene.Run(9.9f);
        Assert.False(area.foul);
        Scene.Run(0.2f);
        Assert.True(area.foul);
        Assert.True(Scene.Playing(area.buzzer));
        Scene.Run(2);
        // The wall starts at y -7 and stands at 4.5 two seconds after the foul.
        Assert.Equal(new Vector3(19.56f, 4.5f, 0), area.duvar.position);

        Enter(area, "OnTriggerExit", players[1].gameObject);
        Host.Frame();
        Assert.False(area.foul);
        // One frame after a player leaves, the wall has dropped from 4.5 to 4.3.
        Assert.Equal(4.3f, area.duvar.position.y, 4);
    }

    [Fact]
    public void WallStaysDownWhenOneLeavesBeforeTenSeconds()
    {
        kalefoul area = Area(out Rigidbody[] players);
        // Leaving restarts the count: 11 s pass in all but only 5 since the return, so the foul
        // waits for 5.1 s more (10.1 s).
        Scene.Run(5);
        Enter(area, "OnTriggerExit", players[2].gameObject);
        Scene.Run(1);
        Enter(area, "OnTriggerEnter", players[2].gameObject);
        Scene.Run(5);
        Assert.False(area.foul);
        Assert.False(Scene.Playing(area.buzzer));
        Assert.Equal(new Vector3(19.56f, -7, 0), area.duvar.position);
        Scene.Run(5.1f);
        Assert.True(area.foul);
    }

    [Fact]
    public void SmallBehavioursDoTheirOneThing()
    {
        Scene.Fresh("mainMenu");
        Camera camera = Scene.Add<Camera>("camera");
        // Channels above 1 with alpha 1, so the script must bring each channel to at most 1 and
        // alpha to 0.
        camera.backgroundColor = new Color { r = 2, g = 2, b = 2, a = 1 };
        camera.gameObject.AddComponent<cameraBackgroun>();
        lookAt looker = Scene.Add<lookAt>("looker");
        looker.target = new GameObject("target").transform;
        looker.target.position = new Vector3(3, 0, 0);
        AnimationKick kick = Scene.Add<AnimationKick>("leg");
        kick.gameObject.AddComponent<Animation>();
        ignoreCollider ignore = Scene.Add<ignoreCollider>("ignore");
        ignore.Foot = MatchScene.Body("Foot").transform;
        ignore.Player = MatchScene.Body("Player1").transform;
        randomNumber random = Scene.Add<randomNumber>("random");
        Host.Frame();

        Color color = camera.backgroundColor;
        Assert.True(color.r <= 1 && color.g <= 1 && color.b <= 1 && color.a == 0);
        // Rounded to 4 places because the forward vector carries float error.
        Assert.Equal(new Vector3(1, 0, 0), new Vector3(MathF.Round(looker.transform.forward.x, 4), MathF.Round(looker.transform.forward.y, 4), MathF.Round(looker.transform.forward.z, 4)));
        kick.gameObject.SendMessage("Kick");
        Assert.True(kick.GetComponent<Animation>().isPlaying);
        Assert.True(Physics.GetIgnoreCollision(ignore.Foot.GetComponent<Collider>(), ignore.Player.GetComponent<Collider>()));
        // A new random value each frame, within 0.5 to 2.5.
        object first = random.RakipRandom;
        Host.Frame();
        Assert.InRange((float)random.RakipRandom, 0.5f, 2.5f);
        Assert.NotEqual(first, random.RakipRandom);
    }
}
