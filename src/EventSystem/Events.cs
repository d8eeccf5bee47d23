/*
 * Event classes for EventDispatcher, one per kind of message. Each passes its EVENT_TYPE constant
 * to EventBase, and the dispatcher routes by that string alone, so listeners cast the IEvent they
 * receive to the concrete class. Each string must therefore belong to one class only, or a
 * listener would receive an object of the wrong type and its cast would throw. Events with
 * constructor arguments are filled at creation; those with a parameterless constructor have their
 * public fields set by the sender afterwards.
 */
using System;
using ClientDataModel;
using DataContract;
using UnityEngine;

// One class an event; each carries its type string, EVENT_TYPE, for EventDispatcher.
namespace EventSystem
{
    /// <summary>
    /// Program sends this with null Args to open the city window.
    /// </summary>
    public class Show_UI_Event : EventBase
    {
        public const string EVENT_TYPE = "Show_UI_Event";
        public UIConfig Config;
        public UIInitArguments Args;

        public Show_UI_Event(UIConfig config, UIInitArguments args) : base(EVENT_TYPE)
        {
            Config = config;
            Args = args;
        }
    }

    public class Close_UI_Event : EventBase
    {
        public const string EVENT_TYPE = "Close_UI_Event";
        public UIConfig Config;
        /// <summary>
        /// Program sends true here when it closes the compose window.
        /// </summary>
        public bool IsBack;

        public Close_UI_Event(UIConfig config, bool isBack) : base(EVENT_TYPE)
        {
            Config = config;
            IsBack = isBack;
        }
    }

    /// <summary>
    /// Carries no data; a listener acts on the type alone.
    /// </summary>
    public class UIEvent_CityUpdateTimeEvent : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CityUpdateTimeEvent";

        public UIEvent_CityUpdateTimeEvent() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// Carries no data, like the timer event above.
    /// </summary>
    public class UI_RefreshConstructionListEvent : EventBase
    {
        public const string EVENT_TYPE = "UI_RefreshConstructionListEvent";

        public UI_RefreshConstructionListEvent() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// AreaId and HomeExp start at 0 until the sender assigns them.
    /// </summary>
    public class CityBuildingLevelupEvent : EventBase
    {
        public const string EVENT_TYPE = "CityBuildingLevelupEvent";
        public int AreaId;
        public int HomeExp;

        public CityBuildingLevelupEvent() : base(EVENT_TYPE)
        {
        }
    }

    public class CityGetResAnim : EventBase
    {
        public const string EVENT_TYPE = "CityGetResAnim";
        public int AreaId;
        public int ItemId;
        public int Type;
        public int Count;

        public CityGetResAnim() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// BuildingId carries a building type id: CityController compares it with BuildingData.TypeId,
    /// not with the area.
    /// </summary>
    public class UIEvent_CitySelectBuilding : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CitySelectBuilding";
        public int BuildingId;

        public UIEvent_CitySelectBuilding(int buildingId) : base(EVENT_TYPE)
        {
            BuildingId = buildingId;
        }
    }

    /// <summary>
    /// Makes CityController set CityDataModel.CurrentSelect to null.
    /// </summary>
    public class UIEvent_CityOnUnSelectBuilding : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CityOnUnSelectBuilding";

        public UIEvent_CityOnUnSelectBuilding() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// CityController switches on Name: "CollectResource" sends a request for the selected area,
    /// and the two pet-list names raise or lower ShowChoosePetList.
    /// </summary>
    public class UIEvent_CityEvent : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CityEvent";
        public string Name;
        public object Param;

        public UIEvent_CityEvent(string name, object param) : base(EVENT_TYPE)
        {
            Name = name;
            Param = param;
        }
    }

    /// <summary>
    /// CityController copies IsShow into CityDataModel.ShowSkills.
    /// </summary>
    public class UIEvent_SeeSkills : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_SeeSkills";
        public object Data;
        public bool IsShow;

        public UIEvent_SeeSkills(object data, bool isShow) : base(EVENT_TYPE)
        {
            Data = data;
            IsShow = isShow;
        }
    }

    /// <summary>
    /// Type is a plain int; no values for it are defined here.
    /// </summary>
    public class UIEvent_SailingOperation : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_SailingOperation";
        public int Type;

        public UIEvent_SailingOperation(int type) : base(EVENT_TYPE)
        {
            Type = type;
        }
    }

    public class UIEvent_PetListFilterChange : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_PetListFilterChange";
        public int Type;

        public UIEvent_PetListFilterChange(int type) : base(EVENT_TYPE)
        {
            Type = type;
        }
    }

    /// <summary>
    /// ArenaController copies IsShow into ArenaDataModel.ShowRankList.
    /// </summary>
    public class UIEvent_RankList : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_RankList";
        public bool IsShow;

        public UIEvent_RankList(bool isShow) : base(EVENT_TYPE)
        {
            IsShow = isShow;
        }
    }

    /// <summary>
    /// Both values are fixed when the event is created.
    /// </summary>
    public class UIEvent_OpenCityBuilding : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_OpenCityBuilding";
        public int AreaId;
        public int Type;

        public UIEvent_OpenCityBuilding(int areaId, int type) : base(EVENT_TYPE)
        {
            AreaId = areaId;
            Type = type;
        }
    }

    /// <summary>
    /// A request from a cell: HatchingHouseController stores Index as SelectIndex, shows the egg
    /// list when it is 0 or more, and answers with UIEvent_OnSelectHatchingCell carrying the same
    /// index.
    /// </summary>
    public class UIEvent_SelectHatchingCell : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_SelectHatchingCell";
        public int Index;

        public UIEvent_SelectHatchingCell(int index) : base(EVENT_TYPE)
        {
            Index = index;
        }
    }

    /// <summary>
    /// The answer sent to the cells; an Idx of −1 deselects them all, which is also what
    /// UIEvent_CloseAllEggEgg produces.
    /// </summary>
    public class UIEvent_OnSelectHatchingCell : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_OnSelectHatchingCell";
        public int Idx;

        public UIEvent_OnSelectHatchingCell(int idx) : base(EVENT_TYPE)
        {
            Idx = idx;
        }
    }

    /// <summary>
    /// HatchingHouseController forwards Type and Index in a network request, together with the open
    /// building's area and the checked egg.
    /// </summary>
    public class UIEvent_HatchingOperate : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_HatchingOperate";
        public int Type;
        public int Index;

        public UIEvent_HatchingOperate(int type, int index) : base(EVENT_TYPE)
        {
            Type = type;
            Index = index;
        }
    }

    /// <summary>
    /// Sets HatchingHouseDataModel.ShowEggList directly, leaving SelectIndex as it is.
    /// </summary>
    public class UIEvent_ShowHatchingEggList : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_ShowHatchingEggList";
        public bool IsShow;

        public UIEvent_ShowHatchingEggList(bool isShow) : base(EVENT_TYPE)
        {
            IsShow = isShow;
        }
    }

    /// <summary>
    /// HatchingHouseController sets SelectIndex from Index and ShowEggList from IsShow in one step.
    /// </summary>
    public class UIEvent_HatchingHouseOpenList : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_HatchingHouseOpenList";
        public int Type;
        public int Index;
        public bool IsShow;

        public UIEvent_HatchingHouseOpenList(int type, int index, bool isShow) : base(EVENT_TYPE)
        {
            Type = type;
            Index = index;
            IsShow = isShow;
        }
    }

    /// <summary>
    /// Makes HatchingHouseController send UIEvent_OnSelectHatchingCell with −1.
    /// </summary>
    public class UIEvent_CloseAllEggEgg : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CloseAllEggEgg";

        public UIEvent_CloseAllEggEgg() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// An IsCheck of true marks Index as the checked egg; false clears the check only when Index is
    /// the egg currently checked.
    /// </summary>
    public class UIEvent_HatchingHouseCheck : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_HatchingHouseCheck";
        public int Type;
        public int Index;
        public bool IsCheck;

        public UIEvent_HatchingHouseCheck(int type, int index, bool isCheck) : base(EVENT_TYPE)
        {
            Type = type;
            Index = index;
            IsCheck = isCheck;
        }
    }

    public class NotifyDungeonTime : EventBase
    {
        public const string EVENT_TYPE = "NotifyDungeonTime";
        public DateTime CloseTime;

        public NotifyDungeonTime() : base(EVENT_TYPE)
        {
        }
    }

    public class EquipDurableChange : EventBase
    {
        public const string EVENT_TYPE = "EquipDurableChange";
        public int State;

        public EquipDurableChange() : base(EVENT_TYPE)
        {
        }
    }

    public class UpdateMissionProgressEvent : EventBase
    {
        public const string EVENT_TYPE = "UpdateMissionProgressEvent";
        public float Percent;

        public UpdateMissionProgressEvent() : base(EVENT_TYPE)
        {
        }
    }

    public class ShowMissionProgressEvent : EventBase
    {
        public const string EVENT_TYPE = "ShowMissionProgressEvent";
        public string ProgressName;

        public ShowMissionProgressEvent() : base(EVENT_TYPE)
        {
        }
    }

    public class Postion_Change_Event : EventBase
    {
        public const string EVENT_TYPE = "Postion_Change_Event";
        public Vector3 Loction;

        public Postion_Change_Event() : base(EVENT_TYPE)
        {
        }
    }

    public class RefresSceneMap : EventBase
    {
        public const string EVENT_TYPE = "RefresSceneMap";
        public int SceneId;

        public RefresSceneMap() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// IsShow is an int here, matching the int IsShow field of DungeonQueueDataModel.
    /// </summary>
    public class UIEvent_ShowDungeonQueue : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_ShowDungeonQueue";
        public int IsShow;

        public UIEvent_ShowDungeonQueue() : base(EVENT_TYPE)
        {
        }
    }

    public class UIEvent_CloseDungeonQueue : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_CloseDungeonQueue";
        public int ShowMessageType;

        public UIEvent_CloseDungeonQueue() : base(EVENT_TYPE)
        {
        }
    }

    public class UIEvent_WindowShowDungeonQueue : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_WindowShowDungeonQueue";
        public int QueueID;
        public DateTime QueueDateTime;

        public UIEvent_WindowShowDungeonQueue() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// Carries a DataContract DamageList, whose lists start empty rather than null.
    /// </summary>
    public class RefreshDamageListEvent : EventBase
    {
        public const string EVENT_TYPE = "RefreshDamageListEvent";
        public DamageList DamageList;

        public RefreshDamageListEvent() : base(EVENT_TYPE)
        {
        }
    }

    public class UIEvent_BuffListBtn : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_BuffListBtn";
        public int ButtonIndex;
        public BuffCell Data;

        public UIEvent_BuffListBtn() : base(EVENT_TYPE)
        {
        }
    }

    /// <summary>
    /// Carries a DataContract BuffResult, whose Param list starts empty.
    /// </summary>
    public class UIEvent_SyncBuffCell : EventBase
    {
        public const string EVENT_TYPE = "UIEvent_SyncBuffCell";
        public BuffResult Data;

        public UIEvent_SyncBuffCell() : base(EVENT_TYPE)
        {
        }
    }

    public class MessageBoxClick : EventBase
    {
        public const string EVENT_TYPE = "MessageBoxClick";
        public int Type;

        public MessageBoxClick() : base(EVENT_TYPE)
        {
        }
    }
}
