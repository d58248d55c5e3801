/*
 * Popup that shows one message string and hides itself when its close button is clicked.
 */
using UnityEngine.UI;
/// <summary>
/// 消息窗口
/// </summary>
public class MessageWindow: PanelBase<MessageWindow> {
    public Text txtMessage;
    public Button btnClose;
    public override void Awake() {
        base.Awake();
        // base.Awake runs first because it sets Instance and deactivates the window; the close
        // listener is then registered once, when the window wakes.
        RegisterBtn(btnClose, Hide);
    }
    ///<summary>
    ///显示消息
    ///</summary>
    public void ShowMessage(string message) {
        Show();
        txtMessage.text = message;
    }
}
