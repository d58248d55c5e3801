/*
 * Menu panel whose shop and settings buttons each play the click sound and then open their panel;
 * every show refills the coin, medikit and grenade texts from PlayerProxy and then raises the
 * popup panel.
 */
using UnityEngine.UI;
/// <summary>
/// 菜单界面
/// </summary>
public class MenuPanel: PanelBase<MenuPanel> {
    /// <summary>
    /// 金币, 医疗包和手雷文本
    /// </summary>
    public Text txtPlayerCoins;
    public Text txtPlayerMedikit;
    public Text txtPlayerGrenade;
    /// <summary>
    /// 商店按钮
    /// </summary>
    public Button btnShop;
    /// <summary>
    /// 设置按钮
    /// </summary>
    public Button btnSet;
    public override void Awake() {
        // The base Awake runs before the buttons are registered, so anything it prepares already
        // exists when the handlers are attached.
        base.Awake();
        RegisterBtn(btnShop, OnBtnShopClick);
        RegisterBtn(btnSet, OnBtnSetClick);
    }
    private void OnBtnShopClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        ShopPanel.Instance.Show(true);
    }
    private void OnBtnSetClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        SetPanel.Instance.Show();
    }
    ///<summary>
    ///显示菜单和玩家的物品, 再弹出宣传面板
    ///</summary>
    public override void Show() {
        base.Show();
        // The counts are read from PlayerProxy only here, so the texts hold the values from the
        // moment of showing.
        txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
        txtPlayerMedikit.text = PlayerProxy.Instance.Medikit.ToString();
        txtPlayerGrenade.text = PlayerProxy.Instance.Grenade.ToString();
        PopuPanel.Instance.Show();
    }
}
