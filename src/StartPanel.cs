/*
 * Title screen that shows itself in Awake; in Start it resets the time scale, starts background
 * music and calls GameManager.GameStart. GameRoot.Instance.firstMenu decides whether the screen
 * stays up: once Play has cleared the flag, later loads hide it at once and open MenuPanel. Exit
 * calls GameManager.ExitGame and, after 0.2 seconds, opens the quit prompt on SharePanel. More
 * opens SharePanel's more-games path.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 开始界面
/// </summary>
public class StartPanel: PanelBase<StartPanel> {
    /// <summary>
    /// 开始按钮
    /// </summary>
    public Button btnPlay;
    public Button btnOpenWeb;

    public Button btnMore;
    /// <summary>
    /// 更多游戏按钮
    /// </summary>
    public Button btnGame1;
    public Button btnGame2;
    /// <summary>
    /// 退出按钮
    /// </summary>
    public Button btnExit;
    /// <summary>
    /// 进度条
    /// </summary>
    public Image imgProgress;
    public override void Awake() {
        base.Awake();
        //设置主菜单界面的按钮点击事件
        RegisterBtn(btnPlay, OnBtnPlayClick);
        RegisterBtn(btnOpenWeb, OnBtnOpenWeb);
        RegisterBtn(btnGame1, OnBtnGameClick, 1);
        RegisterBtn(btnGame2, OnBtnGameClick, 2);
        RegisterBtn(btnMore, OnBtnMoreClick);
        RegisterBtn(btnExit, OnBtnExitClick);
        //显示主菜单界面
        Show();
    }

    void Start()
    {
        //在启动时需要打开的音乐
        Time.timeScale = 1;
        if(!GameRoot.Instance.firstMenu)
        {
            Hide();
            MenuPanel.Instance.Show();
        }
        AudioSourceManager.Instance.PlayBackGroundMusic
            (Other.BGM);
        GameManager.GameStart();
    }
    ///<summary>
    ///点击开始按钮
    ///</summary>
    private void OnBtnPlayClick() {
        this.Hide();
        MenuPanel.Instance.Show();
        //播放开始按钮的音效
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        // Clearing the flag makes Start skip the title screen on later loads.
        GameRoot.Instance.firstMenu = false;
    }

    private void OnBtnOpenWeb() {
        Application.OpenURL("https://studio.example/");
    }
    ///<summary>
    ///点击退出按钮
    ///</summary>

    private void OnBtnExitClick() {
        GameManager.ExitGame();
        AudioSourceManager.Instance.PlayButtonSound
        (Other.buttonClick);
        // Invoke finds the method by its name string, so renaming ShowSharePanel silently stops
        // the prompt from appearing.
        Invoke("ShowSharePanel", 0.2f);
    }

    private void OnBtnGameClick(int id) {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        if(id == 1) {
            GameManager.OpenDownload("com.us.army.sniper.shoot.bridalin");
        }else {
            GameManager.OpenDownload("com.traffic.sniper.city.shooter.bridalin");
        }
    }

    private void OnBtnMoreClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        SharePanel.Instance.Show(true);
    }

    private void ShowSharePanel() {
        
        SharePanel.Instance.Show(false);
    }

    /// <summary>
    /// Fills imgProgress from empty to full over about one second while Play is disabled. yield
    /// return 1f waits one frame, and after each wait the fill is set with the elapsed seconds as
    /// the fraction.
    /// </summary>
    private IEnumerator Progress() {
        btnPlay.interactable = false;
        float timer = 0;
        while (timer <= 1)
        {
            timer += Time.deltaTime;
            yield return 1f;
            imgProgress.fillAmount = timer / 1;
        }
        btnPlay.interactable = true;
    }
}
