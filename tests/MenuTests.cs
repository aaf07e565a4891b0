/*
 * Drives shop, score, armor, menu and timed-display components and reads the results from
 * PlayerPrefs, static fields, Text contents, Animator state strings and active flags. Buttons are
 * colliders on layer 5, set along x under the top-down camera, so Click(x, 0) hits the button at
 * that x. Components that raycast get Maskedlayers = 1 << 5 to match. Timed checks step the engine
 * to just before and just after each threshold, so the totals of the Run calls set the times being
 * tested.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void ShopBuysWithCoinsOnlyAndSavesTheCount()
    {
        var shop = Add<Coincontrol>("Shop");
        shop.CoinCountText = Add<Text>("Coins").gameObject;
        Engine.Frame(1 / 60f);
        // After one frame the shop writes its starting coin count into the text. Later tests use
        // the same count as their base.
        Assert.Equal("888888926", shop.CoinCountText.GetComponent<Text>().text);
        // Each tuple holds a purchase, the PlayerPrefs key it adds ammo to, the ammo per purchase
        // and the coin price.
        var buys = new (Action buy, string key, int ammo, int price)[] {
            (shop.BuyNuke, "CrackerAmmo", 15, 2000), (shop.BuyIRONcannon, "IronCannon", 15, 1100),
            (shop.BuyTNTbomb, "BearTrapAmmo", 20, 300), (shop.BuyAAA, "AAAammo", 200, 110),
            (shop.BuySkyarmy, "MagAmmo", 3, 60), (shop.BuySkyMedic, "MagAmmo2", 2, 60),
            (shop.BuySMOAB, "MOAB", 10, 800), (shop.BuyChem, "Barrelbombammo", 18, 1000) };
        foreach (var (buy, key, ammo, price) in buys)
        {
            // Two purchases must add twice the ammo and take twice the price, so each key is
            // expected to start at 0. With one coin too few a purchase changes nothing. Restoring
            // the count keeps each item independent of the ones before it.
            int coins = Coincontrol.coinCount;
            buy();
            buy();
            Assert.Equal(2 * ammo, PlayerPrefs.GetInt(key));
            Assert.Equal(coins - 2 * price, Coincontrol.coinCount);
            Coincontrol.coinCount = price - 1;
            buy();
            Assert.Equal(2 * ammo, PlayerPrefs.GetInt(key));
            Assert.Equal(price - 1, Coincontrol.coinCount);
            Coincontrol.coinCount = coins;
        }
        // The purchases also leave MagAmmo1 at 10, a key that none of the tuples names.
        Assert.Equal(10, PlayerPrefs.GetInt("MagAmmo1"));
        Engine.Frame(1 / 60f);
        // One more frame saves the static count under CoinCount.
        Assert.Equal(Coincontrol.coinCount, PlayerPrefs.GetInt("CoinCount"));
    }

    [Fact]
    public void LinkRewards200Then100ThenNothing()
    {
        // Every round expects the base count plus that round's reward, so the count returns to the
        // base before the two calls. The two calls add 200 in the first round, 100 in the second
        // and nothing in the third.
        foreach (int reward in new[] { 200, 100, 0 })
        {
            var shop = Add<Coincontrol>("Shop");
            shop.CoinCountText = Add<Text>("Coins").gameObject;
            Engine.Frame(1 / 60f);
            shop.LoadBugLink();
            shop.LoadBugLink();
            Assert.Equal(888888926 + reward, Coincontrol.coinCount);
            UnityEngine.Object.Destroy(shop.gameObject);
        }
    }

    [Fact]
    public void ScoreBoardKeepsTheHighestScore()
    {
        var board = Add<Text>("Board");
        board.gameObject.AddComponent<TOPSCORE>();
        PlayerPrefs.SetString("Player name", "ME");
        // The loop's steps put each refresh between 1.9 s and 2.1 s, then 3.9–4.1 s, then 5.9–6.1
        // s, which fits a refresh about every 2 s.
        Run(1.9f);
        // 900 and then 1200 are new highs. 1000 is lower, so the board shows the stored best with
        // the player's name and score, and HighScore1 stays 1200.
        foreach (var (score, winner, shown) in new[] {
            (900, "ACE", "NEW High Score: ACE  :900\n"), (1200, "BOB", "NEW High Score: BOB  :1200\n"),
            (1000, "CAT", "High Score: BOB  :1200\nME  :1000") })
        {
            PlayerPrefs.SetInt("Score", score);
            PlayerPrefs.SetInt("pointCount", score);
            PlayerPrefs.SetString("Winner", winner);
            Assert.NotEqual(shown, board.text);
            Run(0.2f);
            Assert.Equal(shown, board.text);
            Run(1.8f);
        }
        Assert.Equal(1200, PlayerPrefs.GetInt("HighScore1"));
    }

    [Fact]
    public void TimeBoardKeepsTheLowestTime()
    {
        PlayerPrefs.SetString("Player name", "ME");
        // A new board reads the saved time on its first frame. 41.5 beats 47.5, but 50 does not,
        // so the board shows the quickest time and then the player's own time.
        foreach (var (time, winner, shown) in new[] {
            (47.5f, "ACE", "NEW time: ACE  :47.5\n"), (41.5f, "BOB", "NEW time: BOB  :41.5\n"),
            (50f, "CAT", "Quickest Time: BOB  :41.5\nYour Time  :ME  :50") })
        {
            PlayerPrefs.SetFloat("Fastesttime", time);
            PlayerPrefs.SetString("Winner", winner);
            var board = Add<Text>("Board");
            board.gameObject.AddComponent<TOPTimeL1>();
            Engine.Frame(1 / 60f);
            Assert.Equal(shown, board.text);
        }
    }

    [Fact]
    public void ArmorBarFollowsSavedArmorEachSecond()
    {
        var bar = Add<RectTransform>("Loadbar");
        Add<ArmorPLUI>("Armor").loadbar = bar;
        PlayerPrefs.SetFloat("playerarmor", 150);
        // 150 shows as width 150 and height 23 by 1.1 s. The change to 80 is still unseen at 1.6 s
        // and shown by 2.2 s, so the bar updates once a second.
        Run(1.1f);
        Assert.Equal((150f, 23f), (bar.sizeDelta.x, bar.sizeDelta.y));
        PlayerPrefs.SetFloat("playerarmor", 80);
        Run(0.5f);
        Assert.Equal(150f, bar.sizeDelta.x);
        Run(0.6f);
        Assert.Equal(80f, bar.sizeDelta.x);
    }

    /// <summary>
    /// Each button is a collider tagged and named as its tag, at (x, 0, 0) on layer 5, which the
    /// top camera maps to screen point (x, 0).
    /// </summary>
    static GameObject Button(string tag, float x)
    {
        var button = Col(tag, tag).gameObject;
        button.transform.position = new Vector3(x, 0, 0);
        button.layer = 5;
        return button;
    }

    [Fact]
    public void MenuOpensFoldersUpgradesWeaponsAndAwards()
    {
        TopCamera();
        var weapons2 = Add<Animator>("WeaponMove2");
        Add<Animator>("WeaponMove");
        var menu = Add<PlayAnimation>("Menu");
        menu.GunMenu = Go("GunMenu");
        menu.EnterName = Go("EnterName");
        menu.Awarddropdown2 = Add<Animator>("Award").gameObject;
        (menu.anim3, menu.anim4, menu.Upgrade11) = (Add<Animator>("F1"), Add<Animator>("F2"), Add<Animator>("Cam"));
        menu.Maskedlayers = 1 << 5;
        Button("File1", 0); Button("File2", 3); Button("Upgrades", 6);
        Engine.Frame(1 / 60f);
        // The gun menu and the name entry start hidden.
        Assert.False(menu.GunMenu.activeSelf || menu.EnterName.activeSelf);
        // The two folder clicks each play FILEopen on their own animator.
        Click(0, 0);
        Click(3, 0);
        Assert.Equal(("FILEopen", "FILEopen"), (menu.anim3.state, menu.anim4.state));
        Click(6, 0);
        Assert.Equal("MenuCamAni2", menu.Upgrade11.state);
        // Between 1.9 s and 2.1 s after the Upgrades click, both panels appear and the first
        // folder closes. A second Upgrades click plays the return animation and hides them again.
        Run(1.9f);
        Assert.False(menu.GunMenu.activeSelf);
        Run(0.2f);
        Assert.True(menu.GunMenu.activeSelf && menu.EnterName.activeSelf);
        Assert.Equal("FILEclose", menu.anim3.state);
        Click(6, 0);
        Assert.Equal("MenuCamAni3", menu.Upgrade11.state);
        Assert.False(menu.GunMenu.activeSelf || menu.EnterName.activeSelf);
        // OpenWeapons2 switches between in and out on each call.
        menu.OpenWeapons2();
        Assert.Equal("WeaponsIn", weapons2.state);
        menu.OpenWeapons2();
        Assert.Equal("WeaponsOut", weapons2.state);
        PlayAnimation.PlayAward();
        Assert.Equal("MDD1", menu.Awarddropdown2.GetComponent<Animator>().state);
        // Clearing the state and calling PlayAward again leaves it null, so the award animation
        // plays only once.
        menu.Awarddropdown2.GetComponent<Animator>().state = null;
        PlayAnimation.PlayAward();
        Assert.Null(menu.Awarddropdown2.GetComponent<Animator>().state);
    }

    [Fact]
    public void WeaponPanelsScrollOnTurretAndBack()
    {
        TopCamera();
        var holder = Add<Animator>("ButtonHolder");
        Add<WeoponSelect>("Select").Maskedlayers = 1 << 5;
        Button("Turret", 0); Button("BACK", 3);
        Engine.Frame(1 / 60f);
        // Turret and BACK each switch between their two scroll states, with a second between the
        // clicks.
        Click(0, 0);
        Assert.Equal("Weaponscrollout", holder.state);
        Run(1);
        Click(0, 0);
        Assert.Equal("Weaponscrollin", holder.state);
        Click(3, 0);
        Assert.Equal("WeaponscrollinSP", holder.state);
        Run(1);
        Click(3, 0);
        Assert.Equal("WeaponscrolloutSP", holder.state);
    }

    [Fact]
    public void InfoPanelsOpenOnTheirTagAndCloseTogether()
    {
        TopCamera();
        var info = Add<OpenInfo>("Info");
        info.Maskedlayers = 1 << 5;
        // Fill gives every GameObject field its own object, and the next check requires all of
        // them to be inactive after the first frame.
        Fill(info);
        Button("Wanted3", 0); Button("LEVEL6", 3); Button("Wantedclose", 6);
        Engine.Frame(1 / 60f);
        Assert.Empty(Array.FindAll(typeof(OpenInfo).GetFields(), f => f.GetValue(info) is GameObject g && g.activeSelf));
        // Each click opens only the panel that matches its tag; Wantedclose closes both open
        // panels.
        Click(0, 0);
        Click(3, 0);
        Assert.True(info.Wantedinfo3.activeSelf && info.LEVEL6info.activeSelf);
        Assert.False(info.Wantedinfo.activeSelf || info.LEVEL5info.activeSelf);
        Click(6, 0);
        Assert.False(info.Wantedinfo3.activeSelf || info.LEVEL6info.activeSelf);
    }

    [Fact]
    public void TimedShowsAndHides()
    {
        // The object names give the times each object is expected to appear or disappear, as
        // checked by the schedule below.
        var shows = Add<EnableObject>("Shows");
        (shows.enablesomething, shows.enablesomething2, shows.enablesomething3) = (Go("At8"), Go("At260"), Go("From38To213"));
        (shows.enablesomething4, shows.enablesomething5, shows.Fueltrucks) = (Go("From250To445"), Go("At360"), Go("Trucks"));
        var timer = Add<EnableTimer>("Timer");
        (timer.enablesomething5, timer.timerEN) = (Go("At5"), 5);
        var part2 = Add<BoxCollider>("Part2");
        var image = part2.gameObject.AddComponent<Image>();
        part2.gameObject.AddComponent<EnablePart2>();
        var shoot = Add<OpenShoot>("Shoot");
        shoot.Shoot = Go("Gun");
        var fading = Add<DisableObject>("Fading").gameObject;
        var schedule = new (float at, Func<bool> shown)[] {
            (0, () => !shows.Fueltrucks.activeSelf && !part2.enabled && !image.enabled && !shoot.Shoot.activeSelf),
            (2.4f, () => !part2.enabled), (2.6f, () => part2.enabled && image.enabled),
            (2.9f, () => !shoot.Shoot.activeSelf), (3.1f, () => shoot.Shoot.activeSelf),
            (4.9f, () => !timer.enablesomething5.activeSelf), (5.1f, () => timer.enablesomething5.activeSelf),
            (6.9f, () => fading.activeSelf), (7.1f, () => !fading.activeSelf),
            (7.9f, () => !shows.enablesomething.activeSelf), (8.1f, () => shows.enablesomething.activeSelf),
            (37.9f, () => !shows.enablesomething3.activeSelf), (38.1f, () => shows.enablesomething3.activeSelf),
            (212.9f, () => shows.enablesomething3.activeSelf), (213.1f, () => !shows.enablesomething3.activeSelf),
            (250.1f, () => shows.enablesomething4.activeSelf && !shows.enablesomething2.activeSelf),
            (260.1f, () => shows.enablesomething2.activeSelf), (359.9f, () => !shows.enablesomething5.activeSelf),
            (360.1f, () => shows.enablesomething5.activeSelf), (444.9f, () => shows.enablesomething4.activeSelf),
            (445.1f, () => !shows.enablesomething4.activeSelf) };
        // A first frame moves Time.time to 0.05. For the entry at 0, Run(-0.05, 0.05) rounds to -1
        // frames and runs none, so that check happens at 0.05 s.
        Engine.Frame(0.05f);
        foreach (var (at, shown) in schedule)
        {
            // Each step advances to its checkpoint in 0.05 s frames, rounded, and the message
            // names the checkpoint that failed.
            Run(at - Time.time, 0.05f);
            Assert.True(shown(), $"at {at} s");
        }
        // With fuel saved as 10, a new EnableObject shows its trucks on the first frame, while the
        // first one kept them hidden at the start.
        PlayerPrefs.SetInt("fuel", 10);
        var fuelled = Add<EnableObject>("Fuelled");
        (fuelled.enablesomething, fuelled.enablesomething2, fuelled.enablesomething3) = (Go("A"), Go("B"), Go("C"));
        (fuelled.enablesomething4, fuelled.enablesomething5, fuelled.Fueltrucks) = (Go("D"), Go("E"), Go("Trucks2"));
        Engine.Frame(0.05f);
        Assert.True(fuelled.Fueltrucks.activeSelf);
    }

    [Fact]
    public void FuelTextThenTrainingOverThenMenu()
    {
        var fuel = Add<Text>("DestroyFueltruck");
        var over = Add<Text>("TrainingOver");
        // Both texts start disabled and full, with their typing components off, so anything that
        // later turns them on is visible.
        foreach (var text in new[] { fuel, over })
        {
            text.text = "TYPED";
            text.enabled = false;
            text.gameObject.AddComponent<Typeouttext>().enabled = false;
        }
        Add<Enablefueltext>("Fuel");
        Run(1);
        // After 1 s the fuel text is on and still complete.
        Assert.True(fuel.enabled);
        Assert.Equal("TYPED", fuel.text);
        // The totals reach about 8.1 s (fuel text off), 34.9 s and 35.2 s (training text turned on
        // and retyped from "T"), then 42.9 s and 43.1 s (Menue loaded).
        Run(7.1f, 0.1f);
        Assert.False(fuel.enabled);
        Run(26.8f, 0.1f);
        Assert.False(over.enabled);
        Run(0.3f, 0.1f);
        Assert.True(over.enabled);
        Assert.Equal("T", over.text);
        Run(7.7f, 0.1f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f, 0.1f);
        Assert.Equal("Menue", Application.loadedLevelName);
    }
}
