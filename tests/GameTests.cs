/*
 * Plays the panels through Player, which loads the scene, takes lines naming a panel's button and
 * logs its effects to the console. Each test then checks panel visibility, text fields, proxy
 * values and logged lines. The constructor sends Console output to a buffer and resets the shared
 * singletons before every test loads the scene. Helpers read panel fields by reflection and pull
 * the opened URLs out of that log.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs of the panels, played through the player on a freshly loaded scene. One class: the
/// game's singletons are shared.
/// </summary>
public class GameTests {
    /// <summary>
    /// Store ids in the order of the popup's icons and xcs arrays; indexes 0 and 1 also back the
    /// first and second game buttons of the start and share panels.
    /// </summary>
    private static readonly string[] Games = {
        "com.us.army.sniper.shoot.bridalin",
        "com.traffic.sniper.city.shooter.bridalin",
        "com.call.sniper.mountain.shoot.bridalin"
    };
    /// <summary>
    /// Receives all Console output, so Urls and the log assertions can read it; it has to be
    /// installed before LoadScene writes anything.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs every time: firstMenu true
    /// makes the first load show the start screen, and showPopuNum 0 restarts the popup count.
    /// </summary>
    public GameTests() {
        Console.SetOut(output);
        GameRoot.Instance.firstMenu = true;
        GameRoot.Instance.showPopuNum = 0;
        PlayerProxy.Instance.Coins = PlayerProxy.Instance.Medikit = PlayerProxy.Instance.Grenade = 0;
        SetProxy.Instance.SoundMute = SetProxy.Instance.MusicMute = false;
        SetProxy.Instance.Sensitivity = 0.5f;
        Player.LoadScene();
    }

    /// <summary>
    /// Feeds the lines to Player in order, like clicks one after another; a line may carry a value
    /// after a space, as the slider line does.
    /// </summary>
    private static void Click(params string[] lines) {
        foreach(var line in lines) {
            Player.Input(line);
        }
    }

    /// <summary>
    /// Reads a public field of the named panel's component by reflection and casts it to T; a wrong
    /// name or type throws.
    /// </summary>
    private static T Get<T>(string panel, string field) {
        return (T)Player.Scene[panel].GetType().GetField(field).GetValue(Player.Scene[panel]);
    }

    private static bool Shown(string panel) {
        return Player.Scene[panel].gameObject.activeSelf;
    }

    /// <summary>
    /// Keeps the log lines that begin with the OpenURL prefix and cuts its 8 characters, so
    /// "OpenURL abc" yields "abc".
    /// </summary>
    private string[] Urls() {
        return output.ToString().Split('\n').Where(l => l.StartsWith("OpenURL ")).Select(l => l.Substring(8).Trim()).ToArray();
    }

    [Fact]
    public void StartScreen_PlayOpensMenuOnceAndLaterLoadsGoStraightThere() {
        // timeScale is zeroed first, so the later assertion proves that loading sets it back to 1.
        Time.timeScale = 0;
        PlayerProxy.Instance.Coins = 700;
        Player.LoadScene();
        Assert.True(Shown("StartPanel"));
        Assert.False(Shown("MenuPanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("bgmSource plays BGM", output.ToString());

        Click("StartPanel.btnPlay");
        Assert.False(Shown("StartPanel"));
        Assert.True(Shown("MenuPanel"));
        Assert.True(Shown("PopuPanel"));
        Assert.Equal("700", Get<Text>("MenuPanel", "txtPlayerCoins").text);
        Assert.False(GameRoot.Instance.firstMenu);

        // The play click cleared firstMenu, so a second load skips the start screen.
        Player.LoadScene();
        Assert.False(Shown("StartPanel"));
        Assert.True(Shown("MenuPanel"));
    }

    [Fact]
    public void Popup_ShowsMatchingPromoOpensItsGameAndStopsAfterFourShows() {
        Click("StartPanel.btnPlay");
        var popup = PopuPanel.Instance;
        // The icon in the third slot gives the promo index; the xc sprite and the store id must
        // both use that same index.
        var index = Array.IndexOf(popup.icons, popup.imgIcon3.sprite);
        Assert.Same(popup.xcs[index], popup.imgXc3.sprite);
        Click("PopuPanel.btnGame3", "PopuPanel.btnClose");
        Assert.Equal(new[] { "market://details?id=" + Games[index] }, Urls());
        Assert.False(Shown("PopuPanel"));

        // The first show came from the play click; loads two to four still show the popup and the
        // fifth does not, which leaves the count at 4.
        for(var shows = 2; shows <= 5; shows++) {
            Player.LoadScene();
            Assert.Equal(shows <= 4, Shown("PopuPanel"));
        }
        Assert.Equal(4, GameRoot.Instance.showPopuNum);
    }

    [Fact]
    public void StorePages_OpenTheFirstAndSecondGameAndTheStudioPage() {
        Click("StartPanel.btnGame1", "StartPanel.btnGame2", "StartPanel.btnOpenWeb");
        SharePanel.Instance.Show(false);
        Click("SharePanel.btnGame1", "SharePanel.btnGame2");
        var first = "market://details?id=" + Games[0];
        var second = "market://details?id=" + Games[1];
        // Five clicks give five URLs in click order, and the share panel's buttons reuse the first
        // two store ids.
        Assert.Equal(new[] { first, second, "https://studio.example/", first, second }, Urls());
    }

    [Fact]
    public void MoreGames_SearchesThePublisherWithoutTheSharePanel() {
        Click("StartPanel.btnMore");
        Assert.Equal(new[] { "market://search?q=pub:bridalin" }, Urls());
        Assert.False(Shown("SharePanel"));
    }

    [Fact]
    public void Quit_ShowsConfirmationThatNoAndCloseHideAndYesEndsThePlayer() {
        // No and Close are each checked after a fresh exit click; both times the title is QUIT and
        // Yes is visible.
        foreach(var close in new[] { "SharePanel.btnNo", "SharePanel.btnClose" }) {
            Click("StartPanel.btnExit");
            Assert.True(Shown("SharePanel"));
            Assert.Equal("QUIT", Get<Text>("SharePanel", "txtTitle").text);
            Assert.True(Get<Button>("SharePanel", "btnYes").gameObject.activeSelf);
            Click(close);
            Assert.False(Shown("SharePanel"));
        }
        Assert.Contains("Ad: interstitial", output.ToString());

        // After Yes the player stops reading input, so the play line is never acted on and the
        // start screen stays shown.
        Player.Run(new StringReader("StartPanel.btnExit\nSharePanel.btnYes\nStartPanel.btnPlay\n"));
        Assert.True(Shown("StartPanel"));
    }

    [Fact]
    public void Sound_MutesButtonSoundsAndHidesItsIcon() {
        Click("StartPanel.btnPlay", "MenuPanel.btnSet", "SetPanel.btnSound");
        Assert.True(AudioSourceManager.Instance.buttonSource.mute);
        Assert.False(Get<Image>("SetPanel", "imgSound").gameObject.activeSelf);
        // The click that mutes still plays its sound, and that muted line is the last thing
        // logged.
        Assert.EndsWith("buttonSource plays buttonClick (muted)", output.ToString().Trim());

        Click("SetPanel.btnSound");
        Assert.False(AudioSourceManager.Instance.buttonSource.mute);
        Assert.True(Get<Image>("SetPanel", "imgSound").gameObject.activeSelf);
    }

    [Fact]
    public void Music_MutesAndRestartsBackgroundMusicAndHidesItsIcon() {
        Click("StartPanel.btnPlay", "MenuPanel.btnSet", "SetPanel.btnMusic");
        Assert.True(AudioSourceManager.Instance.bgmSource.mute);
        Assert.False(Get<Image>("SetPanel", "imgMusic").gameObject.activeSelf);
        Assert.Contains("bgmSource plays BGM (muted)", output.ToString());

        Click("SetPanel.btnMusic");
        Assert.False(AudioSourceManager.Instance.bgmSource.mute);
        Assert.True(Get<Image>("SetPanel", "imgMusic").gameObject.activeSelf);
    }

    [Fact]
    public void Sensitivity_ShowsStoredValueAndIsStoredOnlyOnClose() {
        Click("StartPanel.btnPlay", "MenuPanel.btnSet");
        // A stored 0.5 shows as 2.5, and a slider value of 3 is stored as 0.6, a factor of 5 each
        // way, applied only when the panel closes.
        Assert.Equal(2.5f, Get<Slider>("SetPanel", "SensitivitySlider").value);
        Click("SetPanel.SensitivitySlider 3");
        Assert.Equal(0.5f, SetProxy.Instance.Sensitivity);
        Click("SetPanel.btnSetClose");
        Assert.Equal(0.6f, SetProxy.Instance.Sensitivity);
        Assert.False(Shown("SetPanel"));
    }

    [Fact]
    public void FreeCoins_GiveTheAdsReward() {
        Click("StartPanel.btnPlay", "MenuPanel.btnShop", "ShopPanel.btnGetCoins");
        Assert.Equal(300, PlayerProxy.Instance.Coins);
    }

    [Theory]
    [InlineData("Meditit", "txtCoinMedikits", "txtPlayerMedikit")]
    [InlineData("Grenade", "txtCoinGrenade", "txtPlayerGrenade")]
    public void ShopItem_CountRulesPurchaseAndShortfall(string item, string price, string menuCount) {
        // With 600 coins, Sub at 1 stays at 1, two Adds reach 2 priced at 600 and disable Add, Sub
        // and then Add return to 2, and buying spends all 600 coins.
        PlayerProxy.Instance.Coins = 600;
        Click("StartPanel.btnPlay", "MenuPanel.btnShop", "ShopPanel.btnSub" + item);
        Assert.Equal("1", Get<Text>("ShopPanel", "txt" + item + "Num").text);
        Click("ShopPanel.btnAdd" + item, "ShopPanel.btnAdd" + item);
        Assert.Equal("2", Get<Text>("ShopPanel", "txt" + item + "Num").text);
        Assert.Equal("600", Get<Text>("ShopPanel", price).text);
        Assert.False(Get<Button>("ShopPanel", "btnAdd" + item).interactable);
        Click("ShopPanel.btnSub" + item);
        Assert.True(Get<Button>("ShopPanel", "btnAdd" + item).interactable);
        Click("ShopPanel.btnAdd" + item, "ShopPanel.btnShop" + item);
        Assert.Equal(0, PlayerProxy.Instance.Coins);
        Assert.Equal("0", Get<Text>("MenuPanel", "txtPlayerCoins").text);
        Assert.Equal("2", Get<Text>("MenuPanel", menuCount).text);

        // A second purchase with 0 coins leaves the count unchanged and shows the shortfall
        // message.
        Click("ShopPanel.btnShop" + item);
        Assert.Equal("2", Get<Text>("MenuPanel", menuCount).text);
        Assert.Equal("There's not enough coins", Get<Text>("MessageWindow", "txtMessage").text);
        Click("MessageWindow.btnClose");
        Assert.False(Shown("MessageWindow"));
    }

    [Fact]
    public void ShopOpen_LogsActiveOrPassiveAndBulletsLogTheirTodo() {
        // The passive open is logged first, followed by the bullets button's click sound and its
        // placeholder line; the active open is logged later, after the reload and the shop button
        // on the menu.
        ShopPanel.Instance.Show(false);
        Click("ShopPanel.btnGetBullets");
        Player.LoadScene();
        Click("StartPanel.btnPlay", "MenuPanel.btnShop");
        var lines = output.ToString().Split('\n').Select(l => l.Trim()).ToArray();
        Assert.Equal(new[] { "被动点击获得金币", "buttonSource plays buttonClick", "ads   to do" }, lines.SkipWhile(l => l != "被动点击获得金币").Take(3));
        Assert.Contains("主动点击获得金币", lines);
    }
}
