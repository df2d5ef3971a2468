/*
 * Checks the menu scripts. Each button loads its level at the right time scale, and a new
 * tournament or a reset saves CurrentLevel 1. The tests also cover pause, resume and quit, the
 * panels' start-up visibility and pop-ups, the rate link and the high-score label. Actions are
 * sent by method name through SendMessage, as buttons would call them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The pause button is set because ResumeGame hides it, and one frame runs the script's
    /// start-up before any message arrives.
    /// </summary>
    static GameObject Menu()
    {
        Scene.Fresh();
        playGame menu = Scene.Add<playGame>("menu");
        menu.pauseButton = new GameObject("pauseButton");
        Host.Frame();
        return menu.gameObject;
    }

    /// <summary>
    /// Match levels are entered at time scale 1.5 and menu levels at 1.
    /// </summary>
    [Theory]
    [InlineData("PlayGame", "game1player", 1.5f)]
    [InlineData("PlayGame2", "game2player", 1.5f)]
    [InlineData("PlayGameTurnuva", "gameTurnuva", 1.5f)]
    [InlineData("TeamSelect", "teamSelect", 1f)]
    [InlineData("MainMenuGame", "mainMenu", 1f)]
    [InlineData("TurnuvaMenu", "turnuvaMenu", 1f)]
    public void MenuButtonsLoadTheirLevels(string button, string level, float timeScale)
    {
        Menu().SendMessage(button);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(timeScale, Time.timeScale);
    }

    [Fact]
    public void NewTournamentAndResetStartAtLevelOne()
    {
        GameObject menu = Menu();
        // A saved level of 7 shows that both ResetScores and PlayPlayNewTurnuva overwrite
        // CurrentLevel with 1 rather than leaving it.
        PlayerPrefs.SetInt("CurrentLevel", 7);
        menu.SendMessage("ResetScores");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));

        PlayerPrefs.SetInt("CurrentLevel", 7);
        menu.SendMessage("PlayNewTurnuva");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.Equal("gameTurnuva", Application.loadedLevelName);
        Assert.Equal(1.5f, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTimeResumeHidesThePauseButtonAndQuitQuits()
    {
        GameObject menu = Menu();
        menu.SendMessage("PauseGame");
        Assert.Equal(0, Time.timeScale);
        menu.SendMessage("ResumeGame");
        Assert.Equal(1.5f, Time.timeScale);
        Assert.False(menu.GetComponent<playGame>().pauseButton.activeSelf);
        menu.SendMessage("AppQuit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PanelsHideOrShowAtStartAndPopUp()
    {
        Scene.Fresh();
        GameObject exit = Scene.Add<exitCanvas>("exitCanvas").gameObject;
        GameObject options = Scene.Add<optionCanvas>("optionCanvas").gameObject;
        GameObject close = Scene.Add<closeButton>("closeButton").gameObject;
        GameObject hidden = Scene.Add<setActive>("setActive").gameObject;
        Host.Frame();
        // After one frame the exit, option and setActive objects have hidden themselves, and only
        // the close button is still shown.
        Assert.Equal(new[] { false, false, true, false }, new[] { exit.activeSelf, options.activeSelf, close.activeSelf, hidden.activeSelf });

        // The options panel answers to the same popUpExitMenu message as the exit panel.
        exit.SendMessage("popUpExitMenu");
        options.SendMessage("popUpExitMenu");
        close.SendMessage("Close");
        Assert.Equal(new[] { true, true, false }, new[] { exit.activeSelf, options.activeSelf, close.activeSelf });
        exit.SendMessage("AppQuit");
        Assert.True(Application.quitRequested);
        exit.SendMessage("BackToMain");
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Scene.Fresh();
        ratetThisApp rate = Scene.Add<ratetThisApp>("rate");
        Host.Frame();
        rate.gameObject.SendMessage("Rate");
        // Only the store-link prefix is checked.
        Assert.StartsWith("market://details?id=", Application.openedURL);
    }

    [Fact]
    public void HighScoreLabelShowsTheSavedBest()
    {
        Scene.Fresh();
        PlayerPrefs.SetInt("HighScore", 7);
        hihgScore label = Scene.Add<hihgScore>("highScore");
        label.highScoreText = Scene.Add<Text>();
        Host.Frame();
        Assert.Equal("High Score: Level 7", label.highScoreText.text);
    }
}
