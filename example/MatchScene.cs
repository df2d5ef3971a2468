// Part of the start: the objects that the gameTurnuva scene would hold, wired as the scene wires them,
// on the engine stand-in. Scenes are not written; the start and the tests build this one here.
using UnityEngine;
using UnityEngine.UI;

public class MatchScene
{
    /// <summary>
    /// Order is shared: index i names balls[i] and floors[i] and matches the six ball fields Goal
    /// wires, and only index 0 starts active.
    /// </summary>
    public static readonly string[] ballNames = { "football", "cartoonbox", "Basketball", "rugbyball", "tennisball", "beachball" };

    /// <summary>
    /// Every player, goal and the manager follow the body named "top"; the six ball objects are
    /// separate from it.
    /// </summary>
    public readonly Rigidbody top = Body("top");
    public readonly GameObject[] balls = new GameObject[6];
    public readonly GameObject[] floors = new GameObject[6];
    /// <summary>Player1 to Player3, then Rakip1 to Rakip3 (the keeper).</summary>
    public readonly Rigidbody[] bodies = { Body("Player1"), Body("Player2"), Body("Player3"), Body("Rakip1"), Body("Rakip2"), Body("Rakip3") };
    public readonly Material jersey = new Material();
    public readonly goalDedectHome homeGoal;
    public readonly goalDedectAway awayGoal;
    public readonly startGameTurnuva game;

    public static GameObject Thing(string name, bool active = true)
    {
        GameObject thing = new GameObject(name);
        thing.SetActive(active);
        return thing;
    }

    public static Text Label(string name) => Thing(name).AddComponent<Text>();

    public static AudioSource Sound(string name) => Thing(name).AddComponent<AudioSource>();

    public static Rigidbody Body(string name)
    {
        GameObject thing = Thing(name);
        thing.AddComponent<Collider>();
        return thing.AddComponent<Rigidbody>();
    }

    /// <summary>The opponents wear the shared jersey material, whose texture names the opponent's kit.</summary>
    public MatchScene(string kit)
    {
        jersey.mainTexture = new Texture { name = kit };
        for (int i = 0; i < 6; i++)
        {
            // Only the football and its floor start active; after a goal exactly one pair is
            // shown.
            balls[i] = Thing(ballNames[i], i == 0);
            balls[i].AddComponent<Collider>();
            // ToLower makes "Basketball" give "floorbasketball".
            floors[i] = Thing("floor" + ballNames[i].ToLower(), i == 0);
        }
        // One kick sound is shared by every player script.
        Transform kick = Sound("kick").transform;
        centreOfMass1 player1 = bodies[0].gameObject.AddComponent<centreOfMass1>();
        // Each human player's rb2 is the other human player.
        player1.rb = bodies[0]; player1.rb2 = bodies[1]; player1.ball = top.transform; player1.KickSound = kick;
        secondPlayer player2 = bodies[1].gameObject.AddComponent<secondPlayer>();
        player2.rb = bodies[1]; player2.rb2 = bodies[0]; player2.ball = top.transform; player2.KickSound = kick;
        // Only Rakip1 and Rakip2 get RakipAI; bodies[5] gets the keeper script below.
        for (int i = 3; i < 5; i++)
        {
            RakipAI rakip = bodies[i].gameObject.AddComponent<RakipAI>();
            rakip.rakipF = Thing("rakipF");
            // Both opponents' rakipF share the one jersey material, so the kit passed in reaches
            // both.
            rakip.rakipF.AddComponent<SkinnedMeshRenderer>().material = jersey;
            rakip.Leg = Thing("Leg");
            rakip.Leg.AddComponent<Animation>();
            rakip.ball = top.transform; rakip.rb2 = bodies[0]; rakip.KickSound = kick;
        }
        RakipAIKaleci keeper = bodies[5].gameObject.AddComponent<RakipAIKaleci>();
        keeper.ball = top.transform; keeper.KickSound = kick;

        // Goals are wired only after the loop above has filled balls and floors, since Goal reads
        // them.
        homeGoal = Goal(Thing("goalHome").AddComponent<goalDedectHome>());
        awayGoal = Goal(Thing("goalAway").AddComponent<goalDedectAway>());

        GameObject manager = Thing("gameManager");
        // The manager needs its own AudioSource; the tests find it playing once the countdown
        // ends.
        manager.AddComponent<AudioSource>();
        game = manager.AddComponent<startGameTurnuva>();
        game.ball = top.gameObject;
        game.whistle = Sound("whistle").gameObject;
        game.timeText = Label("timeText");
        game.matchTimerText = Label("matchTimerText");
        game.matchTimerTextKopya = Label("matchTimerTextKopya");
        game.player1 = bodies[0]; game.player2 = bodies[1]; game.player3 = bodies[2];
        game.rakip1 = bodies[3]; game.rakip2 = bodies[4]; game.rakip3 = bodies[5];
        // Result and pause objects start inactive; full time and PauseGame show them.
        game.gameOverCanvas = Thing("gameOverCanvas", false);
        game.gamePauseCanvas = Thing("gamePauseCanvas", false);
        game.gameWinCanvas = Thing("gameWinCanvas", false);
        game.winText = Thing("winText", false);
        game.lostText = Thing("lostText", false);
        game.drawText = Thing("drawText", false);
    }

    /// <summary>goalDedectHome and goalDedectAway hold the same fields; the scene wires both alike.</summary>
    T Goal<T>(T script)
    {
        // Through dynamic, a field that a script lacks fails only at run time with a
        // RuntimeBinderException, not at compile time.
        dynamic goal = script;
        goal.ball = top.gameObject;
        goal.football = balls[0]; goal.cartoonbox = balls[1]; goal.basketball = balls[2];
        goal.rugbyball = balls[3]; goal.tennisball = balls[4]; goal.beachball = balls[5];
        goal.floorfootball = floors[0]; goal.floorcartoonbox = floors[1]; goal.floorbasketball = floors[2];
        goal.floorrugbyball = floors[3]; goal.floortennisball = floors[4]; goal.floorbeachball = floors[5];
        goal.player1 = bodies[0]; goal.player2 = bodies[1]; goal.player3 = bodies[2];
        goal.rakip1 = bodies[3]; goal.rakip2 = bodies[4]; goal.rakip3 = bodies[5];
        // Each goal gets its own crowd sound, whistle and score label.
        goal.CrowdSound = Sound("crowd").transform;
        goal.whistlleSound = Sound("goalWhistle").transform;
        goal.scoreText = Label("score");
        return script;
    }
}
