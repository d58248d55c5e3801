/// <summary>
/// 玩家的金币和物品
/// </summary>
public class PlayerProxy {
    public static readonly PlayerProxy Instance = new PlayerProxy();
    public int Coins;
    public int Medikit;
    public int Grenade;
    ///<summary>
    ///金币够时花掉并返回true, 不够时什么都不变
    ///</summary>
    public bool GetCoins(int num) {
        // A cost equal to the balance still passes: with 300 coins, num 300 leaves 0 and returns
        // true, while num 301 returns false.
        if(Coins < num) {
            return false;
        }
        Coins -= num;
        return true;
    }
    public void AddMedikit(int num) {
        Medikit += num;
    }
    public void AddGrenade(int num) {
        Grenade += num;
    }
    public void AddCoins(int num) {
        Coins += num;
    }
}
