/*
 * Rigs one player, opponent or keeper script on a body and checks its behaviour. The checks cover
 * timed and ball-triggered jumps, the jump button's height and speed limits, leaning through
 * centerOfMass, recovery after falling, and headers. Rig sets the scripts' fields by name through
 * reflection, so one rig serves every script type. Jump pushes add up on the vertical velocity, so
 * a second jump reads double the first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class PlayerTests
{
    /// <summary>A body named Player1 with the script, wired to the ball "top" as its scene wires it.</summary>
    static MonoBehaviour Rig(Type type, out Rigidbody body, out Rigidbody ball, string kit = "inter")
    {
        Scene.Fresh("gameTurnuva");
        ball = MatchScene.Body("top");
        body = MatchScene.Body("Player1");
        MonoBehaviour script = Scene.Add(type, body.gameObject);
        GameObject rakipF = new GameObject("rakipF");
        // The texture name on rakipF is the kit the opponent reads its difficulty from.
        rakipF.AddComponent<SkinnedMeshRenderer>().material = new Material { mainTexture = new Texture { name = kit } };
        GameObject leg = new GameObject("Leg");
        leg.AddComponent<Animation>();
        Dictionary<string, object> parts = new Dictionary<string, object> { ["rb"] = body, ["rb2"] = MatchScene.Body("Player2"),
            ["rb3"] = MatchScene.Body("Player3"), ["ball"] = ball.transform, ["KickSound"] = MatchScene.Sound("kick").transform,
            ["PlayerText"] = new GameObject("PlayerText"), ["rakipF"] = rakipF, ["Leg"] = leg };
        // The null-conditional skips any name the script type does not declare.
        foreach (KeyValuePair<string, object> part in parts) type.GetField(part.Key)?.SetValue(script, part.Value);
        return script;
    }

    /// <summary>
    /// Rounds to three decimals so computed header velocities can be compared exactly.
    /// </summary>
    static Vector3 Rounded(Vector3 v) => new Vector3(MathF.Round(v.x, 3), MathF.Round(v.y, 3), MathF.Round(v.z, 3));

    [Fact]
    public void OpponentJumpsPeriodicallyAndWaitsToLand()
    {
        RakipAI rakip = (RakipAI)Rig(typeof(RakipAI), out Rigidbody body, out _, "real");
        // With the real kit, the first jump comes just after one second. Another 2.7 seconds bring
        // no second jump, because jumped stays set until a landing.
        Scene.Run(1.01f);
        Assert.Equal(100, body.velocity.y);
        Assert.True(rakip.Leg.GetComponent<Animation>().isPlaying);
        Scene.Run(2.7f);
        Assert.Equal(100, body.velocity.y);

        // Touching the floor clears jumped, and the next timed jump doubles the vertical velocity
        // to 200.
        rakip.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("floor") });
        Assert.False(rakip.jumped);
        Scene.Run(2.7f);
        Assert.Equal(200, body.velocity.y);
    }

    [Theory]
    [InlineData("real", 2.7f, 76f)]
    [InlineData("inter", 3.22f, 50f)]
    [InlineData("unknown", 9f, 1f)]
    public void OpponentDifficultyComesFromTheKit(string kit, float frekans, float shoot)
    {
        RakipAI rakip = (RakipAI)Rig(typeof(RakipAI), out Rigidbody body, out _, kit);
        // Both values are set by hand before the first frame, so the check shows they are replaced
        // from the kit. real gives 2.7 and 76, inter gives 3.22 and 50, and an unknown kit keeps 9
        // and 1.
        rakip.frekans = 9;
        rakip.shoot = 1;
        Host.Frame();
        Assert.Equal((frekans, shoot), (rakip.frekans, rakip.shoot));
        Scene.Run(1);
        rakip.jumped = false;
        // After jumped is cleared, the next jump comes within 0.05 seconds of frekans. Example:
        // with inter there is no jump at 3.17 seconds and a jump by 3.27.
        Scene.Run(frekans - 0.05f);
        Assert.Equal(100, body.velocity.y);
        Scene.Run(0.1f);
        Assert.Equal(200, body.velocity.y);
    }

    [Fact]
    public void OpponentJumpsAtABallAboveUnlessFrozenOrLanding()
    {
        RakipAI rakip = (RakipAI)Rig(typeof(RakipAI), out Rigidbody body, out Rigidbody ball);
        // None of these four ball positions sets off a jump, while (2.9, 8.9) just inside them
        // does.
        foreach (Vector3 away in new[] { new Vector3(3, 7, 0), new Vector3(-3, 7, 0), new Vector3(0, 6, 0), new Vector3(0, 9, 0) })
        {
            ball.position = away;
            Host.Frame();
        }
        Assert.False(rakip.jumped);
        ball.position = new Vector3(2.9f, 8.9f, 0);
        // A kinematic body does not jump at the ball. Once it is free again, it jumps with 80.
        body.isKinematic = true;
        Host.Frame();
        Assert.False(rakip.jumped);
        body.isKinematic = false;
        Host.Frame();
        Assert.Equal(80, body.velocity.y);
        Assert.True(rakip.jumped);

        // Touching Rakip2 also clears jumped, but touching the floor at height 5 does not count as
        // landing.
        rakip.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Rakip2") });
        Assert.False(rakip.jumped);
        rakip.jumped = true;
        body.position = new Vector3(0, 5, 0);
        rakip.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("floor") });
        Assert.True(rakip.jumped);
    }

    [Fact]
    public void KeeperJumpsEveryTwoSecondsOnlyWhenLowAndSlow()
    {
        Rig(typeof(RakipAIKaleci), out Rigidbody body, out _);
        // The keeper has not jumped at 0.99 seconds and jumps with 80 by 1.01, then again two
        // seconds later.
        Scene.Run(0.99f);
        Assert.Equal(0, body.velocity.y);
        Scene.Run(0.02f);
        Assert.Equal(80, body.velocity.y);
        Scene.Run(2);
        Assert.Equal(160, body.velocity.y);

        // A horizontal speed of 3 along either axis blocks the timed jump.
        foreach (Vector3 moving in new[] { new Vector3(3, 0, 0), new Vector3(-3, 0, 0), new Vector3(0, 0, 3), new Vector3(0, 0, -3) })
        {
            body.velocity = moving;
            Scene.Run(2);
            Assert.Equal(0, body.velocity.y);
        }
        // A speed of 2.9 on both axes is allowed, but height 2.8 still blocks the jump while 2.7
        // lets it through.
        body.velocity = new Vector3(2.9f, 0, -2.9f);
        body.position = new Vector3(0, 2.8f, 0);
        Scene.Run(2);
        Assert.Equal(0, body.velocity.y);
        body.position = new Vector3(0, 2.7f, 0);
        Scene.Run(2);
        Assert.Equal(80, body.velocity.y);
    }

    [Fact]
    public void KeeperLeansByItsRules()
    {
        Rig(typeof(RakipAIKaleci), out Rigidbody body, out Rigidbody ball);
        // With the ball at (20, 0, 5), the keeper's centre of mass depends on its own position. At
        // (8.9, 0, -1) it is (1, -2.2, 0.3), at (8.9, 0, 0) the z flips to -0.3, and at x 15 it is
        // (0.5, -2.2, 0.5).
        ball.position = new Vector3(20, 0, 5);
        body.position = new Vector3(8.9f, 0, -1);
        Host.Frame();
        Assert.Equal(new Vector3(1, -2.2f, 0.3f), body.centerOfMass);
        body.position = new Vector3(8.9f, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(1, -2.2f, -0.3f), body.centerOfMass);
        body.position = new Vector3(15, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(0.5f, -2.2f, 0.5f), body.centerOfMass);
    }

    [Fact]
    public void PlayerTwoSteersByTheJoystickAndShowsItsLabel()
    {
        centreOfMass2 player = (centreOfMass2)Rig(typeof(centreOfMass2), out Rigidbody body, out _);
        player.PlayerText.SetActive(false);
        // Horizontal2 at 0.5 and Vertical2 at -1 give a centre of mass of (1, -2.2, -2), and the
        // frame turns PlayerText back on.
        CrossPlatformInputManager.SetAxis("Horizontal2", 0.5f);
        CrossPlatformInputManager.SetAxis("Vertical2", -1);
        Host.Frame();
        Assert.Equal(new Vector3(1, -2.2f, -2), body.centerOfMass);
        Assert.True(player.PlayerText.activeSelf);
        // The axes are put back to zero because the input manager keeps them between tests.
        CrossPlatformInputManager.SetAxis("Horizontal2", 0);
        CrossPlatformInputManager.SetAxis("Vertical2", 0);
    }

    [Theory]
    [InlineData(typeof(centreOfMass1))]
    [InlineData(typeof(secondPlayer))]
    [InlineData(typeof(RakipAI))]
    public void PlayersLeanTowardTheBall(Type type)
    {
        Rig(type, out Rigidbody body, out Rigidbody ball);
        // A ball on either side moves the centre of mass 0.2 toward it, at the same height of
        // -2.2.
        ball.position = new Vector3(5, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(0.2f, -2.2f, 0), body.centerOfMass);
        ball.position = new Vector3(-5, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(-0.2f, -2.2f, 0), body.centerOfMass);
    }

    [Theory]
    [InlineData(typeof(centreOfMass1), true)]
    [InlineData(typeof(secondPlayer), true)]
    [InlineData(typeof(centreOfMass2), false)]
    [InlineData(typeof(RakipAIKaleci), false)]
    public void FallenBodiesAndBallsComeBack(Type type, bool liftsBall)
    {
        Rig(type, out Rigidbody body, out Rigidbody ball);
        // The body at y -2 and the ball at y -3 are left alone. Just below those, the body returns
        // to y 3 with x and z kept, and only some scripts lift the ball to y 20.
        body.position = new Vector3(4, -2, 1);
        ball.position = new Vector3(1, -3, 2);
        Host.Frame();
        Assert.Equal((new Vector3(4, -2, 1), new Vector3(1, -3, 2)), (body.position, ball.position));
        body.position = new Vector3(4, -2.1f, 1);
        ball.position = new Vector3(1, -3.1f, 2);
        Host.Frame();
        Assert.Equal(new Vector3(4, 3, 1), body.position);
        Assert.Equal(new Vector3(1, liftsBall ? 20 : -3.1f, 2), ball.position);
    }

    [Theory]
    [InlineData(typeof(centreOfMass1), 5f, 100f)]
    [InlineData(typeof(secondPlayer), 5f, 100f)]
    [InlineData(typeof(centreOfMass2), 2.8f, 80f)]
    public void JumpButtonWorksOnlyWhenLowAndSlow(Type type, float limit, float push)
    {
        MonoBehaviour player = Rig(type, out Rigidbody body, out _);
        Host.Frame();
        // Being at the height limit, or moving at 3 along either horizontal axis, blocks the jump
        // message.
        foreach ((float y, float vx, float vz) in new[] { (limit, 0f, 0f), (0f, 3f, 0f), (0f, -3f, 0f), (0f, 0f, 3f), (0f, 0f, -3f) })
        {
            body.position = new Vector3(0, y, 0);
            body.velocity = new Vector3(vx, 0, vz);
            player.gameObject.SendMessage("jump");
            Assert.Equal(0, body.velocity.y);
        }
        // Just under the limit, with 2.9 on both horizontal axes, the jump gives the type's push.
        body.position = new Vector3(0, limit - 0.1f, 0);
        body.velocity = new Vector3(2.9f, 0, -2.9f);
        player.gameObject.SendMessage("jump");
        Assert.Equal(push, body.velocity.y);
    }

    [Theory]
    [InlineData(typeof(centreOfMass1), 2.25f, -0.01f, 0.04f)]
    [InlineData(typeof(secondPlayer), 2.25f, -0.01f, -0.04f)]
    [InlineData(typeof(RakipAI), 2.25f, -0.01f, 0.04f)]
    [InlineData(typeof(centreOfMass2), 2.25f, -1f, 0.2f)]
    [InlineData(typeof(RakipAIKaleci), 2.7f, -2f, 0.6f)]
    public void HeaderPushesTheBallOnlyFromAbove(Type type, float height, float x, float y)
    {
        MonoBehaviour player = Rig(type, out Rigidbody body, out Rigidbody ball);
        Host.Frame();
        ball.position = new Vector3(0, 0, 1);
        ball.rotation = new Quaternion(0, 0, 1, 1);
        Collision header = new Collision { gameObject = ball.gameObject };
        // A body exactly at the header height does not move the ball or play the kick sound. At
        // 0.01 higher, the ball gets the type's velocity, and only the keeper's has no z part.
        body.position = new Vector3(0, height, 0);
        player.gameObject.SendMessage("OnCollisionEnter", header);
        Assert.Equal(new Vector3(0, 0, 0), ball.velocity);
        // dynamic reads KickSound from whichever script type is under test.
        Assert.False(Scene.Playing(((dynamic)player).KickSound));

        body.position = new Vector3(0, height + 0.01f, 0);
        player.gameObject.SendMessage("OnCollisionEnter", header);
        Assert.Equal(new Vector3(x, y, type == typeof(RakipAIKaleci) ? 0 : -0.08f), Rounded(ball.velocity));
        Assert.True(Scene.Playing(((dynamic)player).KickSound));
    }
}
