/*
 * Static bridge from game buttons to the phone: store pages and the publisher search open through
 * Application.OpenURL with a market link, while game start, exit and free coins each show an ad.
 */
using UnityEngine;
/// <summary>
/// 游戏与手机平台的桥
/// </summary>
public static class GameManager {
    /// <summary>
    /// 所有游戏包名共有的发行商后缀
    /// </summary>
    private const string Publisher = "bridalin";
    ///<summary>
    ///打开游戏的商店页面
    ///</summary>
    public static void OpenDownload(string packageName) {
        Application.OpenURL("market://details?id=" + packageName);
    }
    ///<summary>
    ///在商店里搜索发行商的游戏
    ///</summary>
    public static void MoreGame() {
        Application.OpenURL("market://search?q=pub:" + Publisher);
    }
    public static void GameStart() {
        Ads.ShowBanner();
    }
    public static void ExitGame() {
        Ads.ShowInterstitial();
    }
    ///<summary>
    ///看完激励视频得到一件商品的价钱
    ///</summary>
    public static void GetFreeCoint() {
        // The 300 coins are added only inside the reward callback, so they arrive only when Ads
        // calls it.
        Ads.ShowRewardedVideo(() => PlayerProxy.Instance.AddCoins(300));
    }
}
