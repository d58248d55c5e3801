using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 面板基类
/// </summary>
public class PanelBase<T>: MonoBehaviour where T: PanelBase<T> {
    /// <summary>
    /// 面板单例
    /// </summary>
    public static T Instance;
    /// <summary>
    /// 面板自身的游戏物体
    /// </summary>
    public GameObject UIGameObject {
        get { return gameObject; }
    }
    public virtual void Awake() {
        Instance = (T)this;
        UIGameObject.SetActive(false);
    }
    ///<summary>
    ///显示面板
    ///</summary>
    public virtual void Show() {
        UIGameObject.SetActive(true);
    }
    ///<summary>
    ///隐藏面板
    ///</summary>
    public virtual void Hide() {
        UIGameObject.SetActive(false);
    }
    ///<summary>
    ///注册按钮点击事件
    ///</summary>
    protected void RegisterBtn(Button btn, UnityAction action) {
        btn.onClick.AddListener(action);
    }
    ///<summary>
    ///注册带编号的按钮点击事件
    ///</summary>
    protected void RegisterBtn(Button btn, UnityAction<int> action, int id) {
        btn.onClick.AddListener(() => action(id));
    }
}
