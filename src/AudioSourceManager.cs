using UnityEngine;
/// <summary>
/// 声音管理器
/// </summary>
public class AudioSourceManager: MonoBehaviour {
    public static AudioSourceManager Instance;
    /// <summary>
    /// 背景音乐
    /// </summary>
    public AudioSource bgmSource;
    /// <summary>
    /// 按钮音效
    /// </summary>
    public AudioSource buttonSource;
    void Awake() {
        Instance = this;
    }
    ///<summary>
    ///循环播放背景音乐
    ///</summary>
    public void PlayBackGroundMusic(Other name) {
        bgmSource.clip = Resources.Load<AudioClip>(name.ToString());
        bgmSource.loop = true;
        bgmSource.Play();
    }
    ///<summary>
    ///播放按钮音效
    ///</summary>
    public void PlayButtonSound(Other name) {
        buttonSource.PlayOneShot(Resources.Load<AudioClip>(name.ToString()));
    }
}
