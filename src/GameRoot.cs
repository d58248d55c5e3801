/// <summary>
/// 游戏根, 跨场景保存的数据
/// </summary>
public class GameRoot {
    public static readonly GameRoot Instance = new GameRoot();
    /// <summary>
    /// 还没有点过开始按钮
    /// </summary>
    public bool firstMenu = true;
    /// <summary>
    /// 宣传面板显示的次数
    /// </summary>
    public int showPopuNum;
}
