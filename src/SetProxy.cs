/// <summary>
/// 本次运行的设置
/// </summary>
public class SetProxy {
    public static readonly SetProxy Instance = new SetProxy();
    public bool SoundMute;
    public bool MusicMute;
    public float Sensitivity = 0.5f;
    ///<summary>
    ///按钮音效跟随声音开关
    ///</summary>
    public void SetButtonSound() {
        // Needs AudioSourceManager.Awake to have run, since it sets Instance; changing SoundMute
        // has no effect until this method is called.
        AudioSourceManager.Instance.buttonSource.mute = SoundMute;
    }
    ///<summary>
    ///背景音乐跟随音乐开关
    ///</summary>
    public void SetBackGroundMusic() {
        AudioSourceManager.Instance.bgmSource.mute = MusicMute;
    }
}
