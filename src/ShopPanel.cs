/*
 * Shop for buying medikits and grenades with coins, at 300 per item. Each item has a quantity
 * counter that starts at 1 and is kept between openings. Plus and minus buttons change the counter
 * and refresh its quantity and total-price texts. Buying charges PlayerProxy and, if that
 * succeeds, copies the new counts to whichever of LevelPanel, WeaponPanel or MenuPanel is active.
 * The coins and bullets buttons only play a click and then call GameManager or write a log line.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 商店界面
/// </summary>
public class ShopPanel: PanelBase<ShopPanel> {
    /// <summary>
    /// 获取海豹图标按钮
    /// </summary>
    public Button btnGetBullets;
    /// <summary>
    /// 获取金币按钮
    /// </summary>
    public Button btnGetCoins;
    /// <summary>
    /// 退出按钮
    /// </summary>
    public Button btnShopClose;
    /// <summary>
    /// 减少医疗包按钮
    /// </summary>
    public Button btnSubMeditit;
    /// <summary>
    /// 增加医疗包按钮
    /// </summary>
    public Button btnAddMeditit;
    public Button btnShopMeditit;
    public Button btnSubGrenade;
    public Button btnAddGrenade;
    public Button btnShopGrenade;
    /// <summary>
    /// 医疗包文本
    /// </summary>
    public Text txtMedititNum;
    public Text txtCoinMedikits;
    public Text txtGrenadeNum;
    public Text txtCoinGrenade;
    /// <summary>
    /// Quantity for the next medikit purchase; the minus button keeps it at 1 or more, and closing
    /// the panel does not reset it.
    /// </summary>
    private int MedititNum = 1;
    private int GrenadeNum = 1;
    public override void Awake() {
        base.Awake();
        btnGetBullets.onClick.AddListener(OnBtnGetBulletsClick);
        btnGetCoins.onClick.AddListener(OnBtnGetCoinsClick);
        btnShopClose.onClick.AddListener(OnBtnShopClose);
        btnShopMeditit.onClick.AddListener(OnBtnShopMedititClick);
        // Each lambda passes the direction, so one handler serves both the minus and the plus
        // button.
        btnSubMeditit.onClick.AddListener(()=>{
           OnBtnSubAndAddMedititClick(false);
        });
        btnAddMeditit.onClick.AddListener(()=>{
           OnBtnSubAndAddMedititClick(true); 
        });
        btnShopGrenade.onClick.AddListener(OnBtnShopGrenadeClick);
        btnSubGrenade.onClick.AddListener(()=>{
           OnBtnSubAndAddGrenadeClick(false);
        });
        btnAddGrenade.onClick.AddListener(()=>{
           OnBtnSubAndAddGrenadeClick(true);
        });
    }
    ///<summary>
    ///点击获取海豹的图标按钮
    ///</summary>
    private void OnBtnGetBulletsClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        // This button plays a click and logs; it grants nothing.
        Debug.Log("ads   to do");
    }
    ///<summary>
    ///点击获取金币按钮
    ///</summary>
    private void OnBtnGetCoinsClick() { 
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        GameManager.GetFreeCoint();
    }
    private void OnBtnShopClose() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        Hide();
    }
    private void OnBtnSubAndAddMedititClick(bool isAdd) {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        if(isAdd == true) {
            // Plus raises the quantity only if coins cover the next total. With 700 coins and 2
            // chosen, 3 would cost 900, so the count stays at 2 and plus is disabled.
            if(PlayerProxy.Instance.Coins >= (MedititNum + 1) * 300) {
                MedititNum ++;
            }else {
                btnAddMeditit.interactable = false;
            }
        }else {
            // Minus re-enables plus because a smaller quantity may be affordable again, then
            // clamps the count at 1.
            btnAddMeditit.interactable = true;
            MedititNum --;
            if(MedititNum < 1) {
                MedititNum = 1;
            }
        }
        txtMedititNum.text = MedititNum.ToString();
        // The shown price is quantity times 300, so 3 medikits show 900.
        txtCoinMedikits.text = (MedititNum * 300).ToString();
    }

    

    ///<summary>
    ///点击购买医疗包按钮
    ///</summary>
    private void OnBtnShopMedititClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        // GetCoins is the charge itself, and its true result gates adding medikits; when it
        // returns false, nothing is added and a message is shown.
        if(PlayerProxy.Instance.GetCoins(MedititNum * 300)) {
            PlayerProxy.Instance.AddMedikit(MedititNum);
            // Only the first active panel, checked in the order Level, Weapon, Menu, gets its
            // medikit and coin texts refreshed.
            if(LevelPanel.Instance.UIGameObject.activeSelf == true) {
                LevelPanel.Instance.txtPlayerMedikit.text = PlayerProxy.Instance.Medikit.ToString();
                LevelPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            } else if(WeaponPanel.Instance.UIGameObject.activeSelf == true) {
                WeaponPanel.Instance.txtPlayerMedikit.text = PlayerProxy.Instance.Medikit.ToString();
                WeaponPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            } else if(MenuPanel.Instance.UIGameObject.activeSelf == true) {
                MenuPanel.Instance.txtPlayerMedikit.text = PlayerProxy.Instance.Medikit.ToString();
                MenuPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            }
        }else {
            MessageWindow.Instance.ShowMessage("There's not enough coins");
        }
    }
    ///<summary>
    ///购买手雷的增减按钮逻辑
    ///</summary>
    private void OnBtnSubAndAddGrenadeClick(bool isAdd) {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        if(isAdd == true) {
            // Same rule as for medikits: the next quantity's total must fit within current coins,
            // otherwise plus is disabled.
            if(PlayerProxy.Instance.Coins >= (GrenadeNum + 1) * 300) {
                GrenadeNum ++;
            }else {
                btnAddGrenade.interactable = false;
            }
        }else {
            btnAddGrenade.interactable = true;
            GrenadeNum --;
            if(GrenadeNum < 1) {
                GrenadeNum = 1;
            }
        }
        txtGrenadeNum.text = GrenadeNum.ToString();
        txtCoinGrenade.text = (GrenadeNum * 300).ToString();
    }
    ///<summary>
    ///点击购买手雷按钮
    ///</summary>
    private void OnBtnShopGrenadeClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        if(PlayerProxy.Instance.GetCoins(GrenadeNum * 300)) {
            PlayerProxy.Instance.AddGrenade(GrenadeNum);
            if(LevelPanel.Instance.UIGameObject.activeSelf == true) {
                // Mirrors the medikit purchase, updating the grenade and coin texts on the first
                // active of the three panels.
                LevelPanel.Instance.txtPlayerGrenade.text = PlayerProxy.Instance.Grenade.ToString();
                LevelPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            } else if(WeaponPanel.Instance.UIGameObject.activeSelf == true) {
                WeaponPanel.Instance.txtPlayerGrenade.text = PlayerProxy.Instance.Grenade.ToString();
                WeaponPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            } else if(MenuPanel.Instance.UIGameObject.activeSelf == true) {
                MenuPanel.Instance.txtPlayerGrenade.text = PlayerProxy.Instance.Grenade.ToString();
                MenuPanel.Instance.txtPlayerCoins.text = PlayerProxy.Instance.Coins.ToString();
            }
        }else {
            MessageWindow.Instance.ShowMessage("There's not enough coins");
        }
    }
    ///<summary>
    ///在商场界面显示前需要执行的逻辑
    ///</summary>
    public override void Show() {
        //调用显示自身
        base.Show();
        // Only the price texts are refreshed here; the quantity texts and the plus buttons'
        // interactable state stay as the handlers last left them.
        txtCoinMedikits.text = (MedititNum * 300).ToString();
        txtCoinGrenade.text = (GrenadeNum * 300).ToString();
    }
    /// <summary>
    /// Opens the shop in the usual way; the flag only chooses which log line is written.
    /// </summary>
    public void Show(bool isActive) {
        Show();
        if(isActive == true) {
            Debug.Log("主动点击获得金币");
        }else {
            Debug.Log("被动点击获得金币");
        }
    }
}
