using System.Collections.Generic;

namespace Cmd
{
    // 挑战数据: the challenge's line-up and opponent, kept on the client beside the message fields.
    public partial class ChallengeData
    {
        public bool isInChallenge;
        public List<RoleData> choosedRole = new List<RoleData>();
        public PlayerData m_ChallengePlayer;
        // The player's own arena standing, null until the arena is loaded.
        public ArenaInfo myArenaInfo;
        // The opponent's arena standing.
        public ArenaRole m_ArenaRole;
        // The opponent chosen to challenge; its name goes on the opponent built from its team.
        public SimpleRoleInfo m_SimpleRoleInfo;
    }
}
