using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitTests
{
    static jerseySelect Selector()
    {
        jerseySelect select = Scene.Add<jerseySelect>("jerseySelect");
        Scene.Art(select);
        select.jName = Scene.Add<Text>();
        return select;
    }

    static jerseyBuy Shop()
    {
        jerseyBuy shop = Scene.Add<jerseyBuy>("shop");
        shop.play1Button = new GameObject("play1Button");
        shop.play2Button = new GameObject("play2Button");
        shop.buyButton = new GameObject("buyButton");
        shop.cashSound = Scene.Add<AudioSource>("cashSound").gameObject;
        shop.noMoney = Scene.Add<AudioSource>("noMoney").gameObject;
        shop.priceText = Scene.Add<Text>();
        shop.coinText = Scene.Add<Text>();
        return shop;
    }

    static bool[] Buttons(jerseyBuy shop) => new[] { shop.play1Button.activeSelf, shop.play2Button.activeSelf, shop.buyButton.activeSelf };

    [Fact]
    public void KitSelectionStartsRandomStepsAndWraps()
    {
        // The index is jno: 0 is "arsenal", 13 is "real".
        string[] kits = { "arsenal", "atletico", "barcelona", "chelsea", "dortmunt", "inter", "juve", "mancity", "manu",
            "milan", "munih", "paris", "porto", "real" };
        Scene.Fresh("teamSelect");
        jerseySelect select = Selector();
        Host.Frame();
        // The random start never picks 13, and jno is saved to PlayerPrefs at once.
        Assert.InRange(select.jno, 0, 12);
        Assert.Equal(select.jno, PlayerPrefs.GetInt("jno"));
        // 14 steps go once round the list, so the wrap from 13 to 0 is hit.
        for (int step = 1; step <= 14; step++)
        {
            int before = select.jno;
            select.gameObject.SendMessage("JnoChange");
            Host.Frame();
            Assert.Equal(before == 13 ? 0 : before + 1, select.jno);
            Assert.Equal(kits[select.jno], select.jersey.mainTexture.name);
            Assert.Equal(select.jno, PlayerPrefs.GetInt("jno"));
        }
        select.jno = 13;
        Host.Frame();
        // Kit 13's shown name is "Madryd R", not its texture name.
        Assert.Equal("Madryd R", select.jName.text);
    }

    [Fact]
    public void ShopOffersTheSelectedUnpaidKitAndRefusesWithoutCoins()
    {
        Scene.Fresh("teamSelect");
        jerseySelect select = Selector();
        jerseyBuy shop = Shop();
        Host.Frame();
        while (select.jno != 3) select.gameObject.SendMessage("JnoChange");
        // The shop reads jno from PlayerPrefs, which the selector writes on its frame; two frames
        // let both run.
        Host.Frames(2);
        // Kit 3 costs 125 and nothing is owned yet, so only the buy button shows.
        Assert.Equal("buy (125)", shop.priceText.text);
        Assert.Equal("Coins: 0", shop.coinText.text);
        Assert.Equal(new[] { false, false, true }, Buttons(shop));

        // Without coins, Buy plays noMoney and changes no PlayerPrefs.
        shop.gameObject.SendMessage("Buy");
        Assert.True(Scene.Playing(shop.noMoney));
        Assert.False(Scene.Playing(shop.cashSound));
        Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("isPayed3"));
        Host.Frame();
        Assert.Equal(new[] { false, false, true }, Buttons(shop));
    }

    [Fact]
    public void BuyingWithEnoughCoinsPaysTheKitAndFreeKitsNeedNone()
    {
        Scene.Fresh("teamSelect");
        PlayerPrefs.SetInt("Coin", 410);
        // jno 14 is set straight in PlayerPrefs, with no selector; its price is 400.
        PlayerPrefs.SetInt("jno", 14);
        jerseyBuy shop = Shop();
        Host.Frame();
        Assert.Equal("buy (400)", shop.priceText.text);
        Assert.Equal(new[] { false, false, true }, Buttons(shop));

        shop.gameObject.SendMessage("Buy");
        Assert.True(Scene.Playing(shop.cashSound));
        Assert.False(Scene.Playing(shop.noMoney));
        // 410 coins less the 400 price leaves 10; "isPayed" plus jno marks the kit as bought.
        Assert.Equal(10, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("isPayed14"));
        Host.Frame();
        Assert.Equal("Coins: 10", shop.coinText.text);
        Assert.Equal(new[] { true, true, false }, Buttons(shop));

        // Kit 2 still needs buying, while kit 1 shows the play buttons though it was never bought.
        PlayerPrefs.SetInt("jno", 2);
        Host.Frame();
        Assert.Equal(new[] { false, false, true }, Buttons(shop));
        PlayerPrefs.SetInt("jno", 1);
        Host.Frame();
        Assert.Equal(new[] { true, true, false }, Buttons(shop));
    }

    [Fact]
    public void JerseyButtonsPutTheirTeamsMaterialOnTheRenderer()
    {
        Scene.Fresh();
        jersey shirt = Scene.Add<jersey>("jersey");
        shirt.gameObject.AddComponent<Renderer>();
        Scene.Art(shirt);
        Host.Frame();
        foreach (string team in new[] { "atletico", "besiktas", "fener", "gs", "barca", "turkiye", "real", "grili", "giresun" })
        {
            // Each message is the team name with a capital first letter, such as "Gs" for "gs";
            // the material takes the lower-case name.
            shirt.gameObject.SendMessage(char.ToUpper(team[0]) + team.Substring(1));
            Assert.Equal(team, shirt.GetComponent<Renderer>().material.name);
        }
    }
}
