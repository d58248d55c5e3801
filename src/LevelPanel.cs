/*
 * Level panel singleton holding coin, medikit and grenade texts; nothing here writes them.
 */
using UnityEngine.UI;
/// <summary>
/// 关卡界面, 商店在它显示时刷新这些文本
/// </summary>
public class LevelPanel: PanelBase<LevelPanel> {
    public Text txtPlayerCoins;
    public Text txtPlayerMedikit;
    public Text txtPlayerGrenade;
}
