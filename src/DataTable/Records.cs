// One record a table row; the tables the game loads have their rows in Table/*.txt.
namespace DataTable
{
    /// <summary>
    /// Each record is filled by Table.Load, which finds every field by the exact name in its
    /// table's header row, so renaming a field means renaming its column too; fields must stay
    /// public instance fields of types that Convert.ChangeType can make from text.
    /// </summary>
    public class BuildingRecord
    {
        public int Id;
        public int Type;
    }

    public class DictionaryRecord
    {
        public int Id;
        public string Desc;
    }

    public class MapTransferRecord
    {
        public int Id;
        public int SceneID;
        public float PosX;
        public float PosZ;
    }

    public class MedalRecord
    {
        public int Id;
        public string MedalType;
        public int LevelUpExp;
    }

    public class OperationListRecord
    {
        public int Id;
        public int Speek;
        public int Attribute;
        public int AddFriend;
        public int AddEnemy;
        public int AddShield;
        public int DelFriend;
        public int DelEnemy;
        public int DelShield;
        public int InviteTeam;
        public int ApplyTeam;
        public int UpLeader;
        public int KickTeam;
        public int LeaveTeam;
        public int JoinUnion;
    }

    public class SceneRecord
    {
        public int Type;
        /// <summary>
        /// −1 remains only when the table has no FubenId column; a column that is present
        /// overwrites it in every row.
        /// </summary>
        public int FubenId = -1;
        public float TerrainHeightMapWidth;
        public float TerrainHeightMapLength;
    }

    public class FubenRecord
    {
        public int CanInspire;
    }

    public class GuildAccessRecord
    {
        public int CanRebornGuard;
    }

    public class LevelDataRecord
    {
        public int NeedExp;
        public int LeaveExpBase;
    }

    public class VIPRecord
    {
        public int Repair;
        public int Muse4Reward;
        public int Muse2Reward;
    }

    public class BuffRecord
    {
        public int IsView;
        public int DieDisappear;
        public string Desc;
    }
}
