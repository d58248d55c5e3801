/*
 * Panel with two uses. Show(true) never opens it and only calls GameManager.MoreGame. Show(false)
 * opens it as a quit prompt: Yes ends the application, and No or close just hides it. Two game
 * buttons each open one of two downloads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 分享面板
/// </summary>
public class SharePanel: PanelBase<SharePanel> {
    /// <summary>
    /// 退出按钮
    /// </summary>
    public Button btnClose;
    /// <summary>
    /// 确认退出按钮
    /// </summary>
    public Button btnYes;
    /// <summary>
    /// 不确认退出按钮
    /// </summary>
    public Button btnNo;
    /// <summary>
    /// 游戏按钮
    /// </summary>
    public Button btnGame1,btnGame2;

    public Text txtTitle;

    public override void Awake() {
        base.Awake();
        RegisterBtn(btnClose, OnBtnCloseClick);
        RegisterBtn(btnYes, OnBtnYesClick);
        RegisterBtn(btnNo, OnBtnNoClick);
        // The third argument is the id passed to OnBtnGame when this button is clicked.
        RegisterBtn(btnGame1, OnBtnGame,1);
        RegisterBtn(btnGame2, OnBtnGame,2);
    }
    private void OnBtnCloseClick() {
        Hide();
    }
    private void OnBtnYesClick() {
        Application.Quit();
    }
    private void OnBtnNoClick() {
        Hide();
    }
    private void OnBtnGame(int gameid) {
        // Any id other than 1 falls through to the second download.
        if(gameid == 1) {
            GameManager.OpenDownload("com.us.army.sniper.shoot.bridalin");
        }else {
            GameManager.OpenDownload("com.traffic.sniper.city.shooter.bridalin");
        }
    }
    public void Show(bool isShare) {
        if(isShare == true) {
            GameManager.MoreGame();
        }else {
            Show();
            txtTitle.text = "QUIT";
            btnYes.gameObject.SetActive(true);
            btnNo.gameObject.SetActive(true);
        }
    }
}
