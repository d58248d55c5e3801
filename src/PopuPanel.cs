/*
 * Promotional popup that, each time it opens, picks one random pair of sprites from icons and xcs
 * and keeps that pick in index, so the game button opens the matching download. How often it can
 * open is limited by GameRoot.Instance.showPopuNum, which Show both checks and increments.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 游戏宣传面板
/// </summary>
public class PopuPanel: PanelBase<PopuPanel> {
    /// <summary>
    /// 游戏宣传按钮
    /// </summary>
    public Button btnGame3;
    /// <summary>
    /// 退出按钮
    /// </summary>
    public Button btnClose;
    /// <summary>
    /// 间谍游戏宣传面板游戏图片
    /// </summary>
    public Image imgIcon3;
    public Image imgXc3;
    public Sprite[] icons;
    public Sprite[] xcs;
    /// <summary>
    /// Random pick made in Show; 0 to 2 choose a download in OnBtnGame3Click, and any other value
    /// makes that button do nothing.
    /// </summary>
    private int index;
    public override void Awake() {
        base.Awake();
        //设置按钮点击事件
        RegisterBtn(btnGame3, OnBtnGame3Click);
        RegisterBtn(btnClose, OnBtnCloseClick);
    }

    ///<summary>
    ///跳转到游戏3进行下载
    ///</summary>
    private void OnBtnGame3Click() {
        AudioSourceManager.Instance.PlayButtonSound
        (Other.buttonClick);
        switch(index) {
            case 0:
            GameManager.OpenDownload("com.us.army.sniper.shoot.bridalin");break;
            case 1:
            GameManager.OpenDownload("com.traffic.sniper.city.shooter.bridalin");break;
            case 2:
            GameManager.OpenDownload("com.call.sniper.mountain.shoot.bridalin");break;
            default:break;
        }
        
    }

    ///<summary>
    ///关闭宣传面板
    ///</summary>
    private void OnBtnCloseClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        this.Hide();
    }
    ///<summary>
    ///在页面显示之前需要执行的逻辑
    ///</summary>
    public override void Show() {
        // Once the shared counter passes 3, the method returns before base.Show and the panel
        // stays hidden; starting from 0, it can appear four times.
        if(GameRoot.Instance.showPopuNum > 3) {
            return;
        }
        base.Show();
        // The int overload excludes the upper bound, so with three icons index is 0, 1 or 2; xcs
        // needs at least as many entries as icons.
        index = Random.Range(0,icons.Length);
        imgIcon3.sprite = icons[index];
        imgXc3.sprite = xcs[index];
        GameRoot.Instance.showPopuNum +=1;
    }
}
