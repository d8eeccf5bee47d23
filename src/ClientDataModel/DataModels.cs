/*
 * Plain classes of public fields that the windows bind to and that the controllers and script
 * layer read and write. None of them has behavior; each holds state only. Nested models are
 * created together with their owner, so a reader can go straight to, for example,
 * MainUIDataModel.BossRank.Entrys without a null check. Some fields start with a value that has
 * its own meaning, such as a null selected building or an index of −1. The ObservableCollection
 * fields raise change notifications when items are added or removed, so a bound list can follow
 * them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

// The data models the windows bind and the script layer reads and writes.
namespace ClientDataModel
{
    public class CityDataModel
    {
        /// <summary>
        /// Null means no building is selected; CityController sets a new object on
        /// UIEvent_CitySelectBuilding and sets it back to null on UIEvent_CityOnUnSelectBuilding.
        /// </summary>
        public BuildingInfoDataModel CurrentSelect;
        public PetDetailDataModel PetDetailData = new PetDetailDataModel();
        /// <summary>
        /// CityController raises this on the city event named "OpenChooseBuildingPetList" and
        /// lowers it on "CloseBuildingChoosePet".
        /// </summary>
        public bool ShowChoosePetList;
        /// <summary>
        /// Copied from UIEvent_SeeSkills.IsShow.
        /// </summary>
        public bool ShowSkills;
    }

    public class BuildingInfoDataModel
    {
        /// <summary>
        /// Holds the building's type id, not its area; Prefabs and CityController both fill it from
        /// BuildingData.TypeId.
        /// </summary>
        public int BuildingId;
        public int ArearId;
    }

    public class PetDetailDataModel
    {
        public int PetId;
    }

    public class ArenaDataModel
    {
        /// <summary>
        /// Copied from UIEvent_RankList.IsShow by ArenaController.
        /// </summary>
        public bool ShowRankList;
    }

    public class ShareFrameDataModel
    {
    }

    public class HatchingHouseDataModel
    {
        /// <summary>
        /// −1 means no slot is selected; HatchingHouseController sets this from the select and
        /// open-list events and shows the egg list only for an index of 0 or more.
        /// </summary>
        public int SelectIndex = -1;
        /// <summary>
        /// −1 means no egg is checked; unchecking an egg other than the checked one leaves this
        /// value in place.
        /// </summary>
        public int CheckedEgg = -1;
        /// <summary>
        /// Set by selecting a slot, by UIEvent_ShowHatchingEggList and by
        /// UIEvent_HatchingHouseOpenList.
        /// </summary>
        public bool ShowEggList;
    }

    public class PlayerDataModel
    {
        /// <summary>
        /// Created with the player model, so the chain down to Resources is never null on a new
        /// object.
        /// </summary>
        public BagsDataModel Bags = new BagsDataModel();
    }

    public class BagsDataModel
    {
        public ResourcesDataModel Resources = new ResourcesDataModel();
    }

    public class ResourcesDataModel
    {
    }

    public class SelectTargetDataModel
    {
        public CharacterBaseDataModel CharacterBase = new CharacterBaseDataModel();
    }

    public class CharacterBaseDataModel
    {
        public ulong CharacterId;
    }

    public class AttributeDataModel
    {
        public float HpPercent;
    }

    public class BagBaseDataModel
    {
        public int Size;
    }

    public class MainUIDataModel
    {
        public bool ShowInspireMessage;
        public bool InspireGold;
        public int Equipdurable;
        public MissionProgressData MissionProgress = new MissionProgressData();
        public int Level;
        public List<int> MaxValues = new List<int>();
        public float ExpRate;
        public int IsDungeon;
        public int IsInFuben;
        public int IsAutoFight;
        public string DungeonTimeStr;
        public BossRankDataModel BossRank = new BossRankDataModel();
        public bool IsShowInsprie;
        public bool ShowActivityTip;
        public bool IsShowAttackCityBtn;
        public DungeonQueueDataModel Dungeon = new DungeonQueueDataModel();
        public string ActivityTip;
        public bool ShowDailyActivityBtn;
    }

    public class MissionProgressData
    {
        public bool Show;
        public float CurrentValue;
        public string ProgressName;
        public float Speed;
    }

    public class BossRankDataModel
    {
        public ObservableCollection<BossRankEntry> Entrys = new ObservableCollection<BossRankEntry>();
        public int TitleId;
    }

    public class BossRankEntry
    {
        public string Damage;
        public string Name;
        public string Rank;
        public bool Show;
    }

    public class DungeonQueueDataModel
    {
        public int IsShow;
        public bool IsWindowShow;
        public int QueueID;
        public DateTime StartTime;
        public string FubenName;
    }

    /// <summary>
    /// None is value 0, so a new DeviceInfoDataModel reports None until a status is assigned.
    /// </summary>
    public enum NetworkStatus
    {
        None,
        Mobile,
        Wifi,
    }

    public class DeviceInfoDataModel
    {
        public NetworkStatus DeviceNetWorkStatus;
        public string TimeString;
        public float BatteryProgress;
        public Color BatteryProgressColor;
        public string PingString;
        public Color PingColor;
    }

    public class RadarMapDataModel
    {
        public int SceneId;
        public int PalyerLocX;
        public int PalyerLocY;
        public float MapWidth;
        public float MapHeight;
        public Vector3 ArrowLoc;
        public Vector3 MapLoc;
        public Vector3 ArrowRotate;
        /// <summary>
        /// Starts empty; code that reads CharaModels[0] needs an entry to have been added first.
        /// </summary>
        public List<RararCharDataModel> CharaModels = new List<RararCharDataModel>();
    }

    public class RararCharDataModel
    {
        public Vector3 Loc;
    }

    public class BuffCell
    {
        public float BuffLastTime;
        public string TimeString;
        public bool BuffTimeShow;
        public int BuffId;
        public int BuffLayer;
        public int BuffLevel;
    }

    public class BuffListDataModel
    {
        public bool BuffListShow;
        public ObservableCollection<BuffCell> ShowBuffs = new ObservableCollection<BuffCell>();
        public int BuffCount;
        public bool BuffInfoShow;
        public string BuffInfoName;
        public int BuffLevel;
        public string BuffInfoDesc;
    }

    public class MedalInfoDataModel
    {
        public MedalItemDataModel ItemData = new MedalItemDataModel();
        public ObservableCollection<MedalItemAttrDataModal> ItemPropUI = new ObservableCollection<MedalItemAttrDataModal>();
        public string SaleMoney;
        public int MedalId;
        public string MedalType;
        public int MaxExp;
        public string TotalExp;
    }

    public class MedalItemDataModel
    {
        public int BaseItemId;
        /// <summary>
        /// Starts as an empty list, never null.
        /// </summary>
        public List<int> Exdata = new List<int>();
    }

    public class MedalItemAttrDataModal
    {
        public string AttrName;
        public string AttrValue;
    }

    public class MessageBoxDataModel
    {
        /// <summary>
        /// Both actions start null until a caller assigns them.
        /// </summary>
        public Action OkAction;
        public Action CacelAction;
        public int BoxType;
        public string Info;
        public string Title;
        public int Depth;
    }

    public class OffLineExpDataModel
    {
        public long LastTime;
        public bool IsExerciseing;
        public long EnterGameLastTime;
        public int Gem;
        public int Gold;
        public int Exp;
        public float ExercisesTime;
        public string ExercisesiString;
    }

    public class NoticeDataModel
    {
        public bool OffLine;
        public bool FriendOpenFlag;
        public bool TeamOpenFlag;
        public bool UnionOpenFlag;
    }

    public class OperationListDataModel
    {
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
}
