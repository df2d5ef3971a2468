/*
 * Checks tournament progress. The menu shows the current and best levels and raises a lower saved
 * best to the current level. It picks the opponent kit and label for levels 1 to 14 and moves
 * CurrentLevel on with Listup, going back to 1 after 15. The in-game script moves on the same way
 * and shows the champion text at the end. The helpers build each script with its text fields and
 * blank named art.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TournamentTests
{
    static turnuvaKontrol Menu()
    {
        turnuvaKontrol menu = Scene.Add<turnuvaKontrol>("turnuvaKontrol");
        // The art fields get blank textures named after the fields, so the chosen kit can be
        // compared by its texture name.
        Scene.Art(menu);
        menu.currentLevelText = Scene.Add<Text>();
        menu.highScoreText = Scene.Add<Text>();
        menu.rakipText = Scene.Add<Text>();
        return menu;
    }

    static turnuvaKontrolGame InGame()
    {
        turnuvaKontrolGame game = Scene.Add<turnuvaKontrolGame>("turnuvaKontrolGame");
        game.currentLevelText = Scene.Add<Text>();
        game.highScoreText = Scene.Add<Text>();
        game.rakipText = Scene.Add<Text>();
        game.champText = new GameObject("champText");
        game.champText.SetActive(false);
        return game;
    }

    [Fact]
    public void MenuShowsTheLevelsAndTheOpponentsKit()
    {
        Scene.Fresh("turnuvaMenu");
        // A best of 1 below current level 3 is raised to 3 and saved.
        PlayerPrefs.SetInt("CurrentLevel", 3);
        PlayerPrefs.SetInt("HighScore", 1);
        turnuvaKontrol menu = Menu();
        Host.Frame();
        Assert.Equal("Current : Level 3", menu.currentLevelText.text);
        Assert.Equal("Best : Level 3", menu.highScoreText.text);
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("manu", menu.jersey.mainTexture.name);
        Assert.Equal("Manunt FC 3/14", menu.rakipText.text);

        // Listup from level 3 saves 4.
        menu.Listup();
        Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevel"));
    }

    [Fact]
    public void EachLevelHasItsOpponentAndOthersLeaveTheKit()
    {
        string[] kits = { "inter", "milan", "manu", "porto", "arsenal", "dortmunt", "chelsea", "mancity", "paris",
            "atletico", "juve", "barcelona", "munih", "real" };
        // Level n shows kits[n - 1] and a label ending " n/14". Level 15 leaves the jersey texture
        // and the label unset.
        for (int level = 1; level <= 15; level++)
        {
            Scene.Fresh("turnuvaMenu");
            PlayerPrefs.SetInt("CurrentLevel", level);
            turnuvaKontrol menu = Menu();
            Host.Frame();
            Assert.Equal(level <= 14 ? kits[level - 1] : null, menu.jersey.mainTexture?.name);
            Assert.Equal(level <= 14 ? " " + level + "/14" : null, menu.rakipText.text?.Substring(menu.rakipText.text.LastIndexOf(' ')));
        }
    }

    [Fact]
    public void MenuStartsAtLevelOneKeepsTheBestAndWrapsAfterFifteen()
    {
        Scene.Fresh("turnuvaMenu");
        turnuvaKontrol menu = Menu();
        Host.Frame();
        Assert.Equal("Current : Level 1", menu.currentLevelText.text);
        Assert.Equal("inter", menu.jersey.mainTexture.name);

        Scene.Fresh("turnuvaMenu");
        PlayerPrefs.SetInt("CurrentLevel", 2);
        // A saved best of 9 above current level 2 is kept.
        PlayerPrefs.SetInt("HighScore", 9);
        menu = Menu();
        Host.Frame();
        Assert.Equal("Best : Level 9", menu.highScoreText.text);
        Assert.Equal(9, PlayerPrefs.GetInt("HighScore"));

        // Listup from 14 saves 15, and from 15 it goes back to 1.
        menu.listNo = 14;
        menu.Listup();
        Assert.Equal(15, PlayerPrefs.GetInt("CurrentLevel"));
        menu.Listup();
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
    }

    [Fact]
    public void InGameListupAdvancesSavesAndCrownsTheChampion()
    {
        Scene.Fresh("gameTurnuva");
        turnuvaKontrolGame game = InGame();
        Host.Frame();
        Assert.Equal("Current : Level 1", game.currentLevelText.text);
        Assert.Equal("Best : Level 1", game.highScoreText.text);

        // Fourteen Listup calls step from level 1 to 15 without showing champText. A call at level
        // 15 shows it and keeps 15.
        for (int level = 2; level <= 15; level++)
        {
            game.gameObject.SendMessage("Listup");
            Assert.Equal(level, PlayerPrefs.GetInt("CurrentLevel"));
            Assert.False(game.champText.activeSelf);
        }
        game.Listup();
        Assert.True(game.champText.activeSelf);
        Assert.Equal(15, PlayerPrefs.GetInt("CurrentLevel"));
    }
}
