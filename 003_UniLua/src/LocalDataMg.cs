/**
 * 类说明：玩家本地数据，如客户端与服务器交互的配置
 */
public class LocalDataMg {

    public PlayerDataLocal m_PlayerDataLocal;


    public void initialize() {
        // Replaces the holder; its PlayerData table cache loads lazily on first read.
        m_PlayerDataLocal = new PlayerDataLocal();
    }

    public void destroy()
    {
        m_PlayerDataLocal = null;
    }
}
