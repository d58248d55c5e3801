/*
 * Settings panel that toggles the sound and music mutes stored on SetProxy and edits a sensitivity
 * value. Mute changes are written to SetProxy at once and applied through SetButtonSound or
 * SetBackGroundMusic. Sensitivity is kept in a local copy and is saved only when the close button
 * is pressed, so hiding the panel any other way drops an unsaved slider change.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 设置面板
/// </summary>
public class SetPanel: PanelBase<SetPanel> {
    /// <summary>
    /// 声音按钮
    /// </summary>
    public Button btnSound;
    /// <summary>
    /// 音乐按钮
    /// </summary>
    public Button btnMusic;
    /// <summary>
    /// 退出按钮
    /// </summary>
    public Button btnSetClose;
    /// <summary>
    /// 声音启动图片
    /// </summary>
    public Image imgSound;
    /// <summary>
    /// 音乐启动图片
    /// </summary>
    public Image imgMusic;
    /// <summary>
    /// 声音文本
    /// </summary>
    public Text txtSound;
    /// <summary>
    /// 音乐文本
    /// </summary>
    public Text txtMusic;
    public Slider SensitivitySlider;
    /// <summary>
    /// Sensitivity waiting to be saved, equal to the slider value times 0.2; a slider at 5 gives
    /// 1.0.
    /// </summary>
    private float sensitivity;
    public override void Awake() {
        base.Awake();
        //设置按钮点击事件
        btnSound.onClick.AddListener(OnBtnSoundClick);
        btnMusic.onClick.AddListener(OnBtnMusicClick);
        btnSetClose.onClick.AddListener(OnBtnSetCloseClick);
        SensitivitySlider.onValueChanged.AddListener(OnSensitivitySliderChange);

    }

    ///<summary>
    ///按下声音按钮
    ///</summary>
    private void OnBtnSoundClick() {
        SetProxy.Instance.SoundMute =! SetProxy.Instance.SoundMute;
        imgSound.gameObject.SetActive(!SetProxy.Instance.SoundMute);
        SetProxy.Instance.SetButtonSound();
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
    }

    /// <summary>
    /// 按下音乐按钮
    /// </summary>
    private void OnBtnMusicClick()
    {
        SetProxy.Instance.MusicMute = !SetProxy.Instance.MusicMute;
        imgMusic.gameObject.SetActive(!SetProxy.Instance.MusicMute);
        // SetBackGroundMusic applies the new flag before BGM is played again.
        SetProxy.Instance.SetBackGroundMusic();
        AudioSourceManager.Instance.PlayBackGroundMusic
            (Other.BGM);
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        
    }

    ///<summary>
    ///按下设置界面的退出按钮
    ///</summary>
    public void OnBtnSetCloseClick() {
        AudioSourceManager.Instance.PlayButtonSound
            (Other.buttonClick);
        SetProxy.Instance.Sensitivity = sensitivity;
        Hide();
    }

    private void OnSensitivitySliderChange(float s) {
        sensitivity = s * 0.2f;
    }
    ///<summary>
    ///在设置面板显示之前需要执行的逻辑
    ///</summary>
    public override void Show() {
        //调用基类的设置面板显示出来
        base.Show();
        sensitivity = SetProxy.Instance.Sensitivity;
        // Dividing by 0.2 undoes the scaling, so a saved 1.0 puts the slider at 5. Setting value
        // raises onValueChanged, which recomputes the same sensitivity.
        SensitivitySlider.value = sensitivity / 0.2f;
        // Each indicator image is active only while its channel is not muted, matching the toggle
        // handlers.
        imgSound.gameObject.SetActive(!SetProxy.Instance.SoundMute);
        imgMusic.gameObject.SetActive(!SetProxy.Instance.MusicMute);
    }
    ///<summary>
    ///在面板隐藏之前需要执行的逻辑
    ///</summary>
    public override void Hide() {
        //调用基类的设置面板隐藏
        base.Hide();
        if(MenuPanel.Instance.UIGameObject.activeSelf) {
        }
    }
}
