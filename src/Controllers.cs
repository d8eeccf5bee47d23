/*
 * Controllers that each own one data model and keep it in step with events from the shared
 * EventDispatcher. Each subscribes in its constructor and never unsubscribes, so every instance
 * built adds its handlers again, and two instances would both react to each event. GetDataModel
 * returns the single model whatever name is passed, so every caller shares one object and sees its
 * changes. RefreshData receives the window's opening arguments; only HatchingHouseController keeps
 * anything from them, and its OnOperate needs that to have happened first.
 */
using ClientDataModel;
using DataContract;
using EventSystem;

/// <summary>The city window's controller: the selected building and the panels the city shows.</summary>
public class CityController : IControllerBase
{
    /// <summary>
    /// Created with the controller and never replaced; only its fields change.
    /// </summary>
    private readonly CityDataModel DataModel = new CityDataModel();

    public CityController()
    {
        EventDispatcher.Instance.AddEventListener(UIEvent_CitySelectBuilding.EVENT_TYPE, OnSelectBuilding);
        EventDispatcher.Instance.AddEventListener(UIEvent_CityOnUnSelectBuilding.EVENT_TYPE, ievent => DataModel.CurrentSelect = null);
        EventDispatcher.Instance.AddEventListener(UIEvent_CityEvent.EVENT_TYPE, OnCityEvent);
        EventDispatcher.Instance.AddEventListener(UIEvent_SeeSkills.EVENT_TYPE, ievent => DataModel.ShowSkills = ((UIEvent_SeeSkills)ievent).IsShow);
    }

    public object GetDataModel(string name)
    {
        return DataModel;
    }

    public void RefreshData(UIInitArguments data)
    {
    }

    void OnSelectBuilding(IEvent ievent)
    {
        // The event's BuildingId is matched against each building's TypeId; with the list from
        // Prefabs.Login, 102 selects area 3.
        int typeId = ((UIEvent_CitySelectBuilding)ievent).BuildingId;
        BuildingData building = CityManager.Instance.BuildingDataList.Find(b => b.TypeId == typeId);
        // An unknown type id leaves the current selection, or the lack of one, unchanged.
        if (building != null)
            DataModel.CurrentSelect = new BuildingInfoDataModel { BuildingId = building.TypeId, ArearId = building.AreaId };
    }

    void OnCityEvent(IEvent ievent)
    {
        // Names other than the three below are ignored.
        switch (((UIEvent_CityEvent)ievent).Name)
        {
            case "CollectResource":
                // Reads the selected building's area, so this name must arrive only while
                // CurrentSelect is set; otherwise the access throws NullReferenceException.
                NetManager.Instance.Request("CollectResource", DataModel.CurrentSelect.ArearId);
                break;
            case "OpenChooseBuildingPetList":
                DataModel.ShowChoosePetList = true;
                break;
            case "CloseBuildingChoosePet":
                DataModel.ShowChoosePetList = false;
                break;
        }
    }
}

public class ArenaController : IControllerBase
{
    private readonly ArenaDataModel DataModel = new ArenaDataModel();

    public ArenaController()
    {
        EventDispatcher.Instance.AddEventListener(UIEvent_RankList.EVENT_TYPE, ievent => DataModel.ShowRankList = ((UIEvent_RankList)ievent).IsShow);
    }

    public object GetDataModel(string name)
    {
        return DataModel;
    }

    public void RefreshData(UIInitArguments data)
    {
    }
}

public class ShareFrameController : IControllerBase
{
    private readonly ShareFrameDataModel DataModel = new ShareFrameDataModel();

    public object GetDataModel(string name)
    {
        return DataModel;
    }

    public void RefreshData(UIInitArguments data)
    {
    }
}

/// <summary>
/// The hatching house's controller: keeps the building it was opened for, the selected slot, the
/// checked egg and whether the egg list shows, and hands the selection back to the cells.
/// </summary>
public class HatchingHouseController : IControllerBase
{
    private readonly HatchingHouseDataModel DataModel = new HatchingHouseDataModel();
    /// <summary>
    /// The building the window was last opened for; null until RefreshData runs.
    /// </summary>
    private BuildingData mBuildingData;

    public HatchingHouseController()
    {
        EventDispatcher.Instance.AddEventListener(UIEvent_SelectHatchingCell.EVENT_TYPE, OnSelectCell);
        EventDispatcher.Instance.AddEventListener(UIEvent_HatchingHouseCheck.EVENT_TYPE, OnCheck);
        EventDispatcher.Instance.AddEventListener(UIEvent_ShowHatchingEggList.EVENT_TYPE, ievent => DataModel.ShowEggList = ((UIEvent_ShowHatchingEggList)ievent).IsShow);
        EventDispatcher.Instance.AddEventListener(UIEvent_HatchingHouseOpenList.EVENT_TYPE, OnOpenList);
        // Tells the cells to deselect by sending index −1, without changing SelectIndex or
        // ShowEggList here.
        EventDispatcher.Instance.AddEventListener(UIEvent_CloseAllEggEgg.EVENT_TYPE, ievent => EventDispatcher.Instance.DispatchEvent(new UIEvent_OnSelectHatchingCell(-1)));
        EventDispatcher.Instance.AddEventListener(UIEvent_HatchingOperate.EVENT_TYPE, OnOperate);
    }

    public object GetDataModel(string name)
    {
        return DataModel;
    }

    public void RefreshData(UIInitArguments data)
    {
        // Throws if data is null; a later HatchingOperate relies on this having been set.
        mBuildingData = data.BuildingData;
    }

    void OnSelectCell(IEvent ievent)
    {
        int index = ((UIEvent_SelectHatchingCell)ievent).Index;
        DataModel.SelectIndex = index;
        // A negative index such as −1 deselects and hides the egg list; any other index shows it.
        DataModel.ShowEggList = index >= 0;
        // The cells learn of the change through this second event rather than by reading the
        // model.
        EventDispatcher.Instance.DispatchEvent(new UIEvent_OnSelectHatchingCell(index));
    }

    void OnCheck(IEvent ievent)
    {
        UIEvent_HatchingHouseCheck evt = (UIEvent_HatchingHouseCheck)ievent;
        // Unchecking clears the value only when it names the egg now checked: with egg 0 checked,
        // unchecking egg 1 leaves 0.
        if (evt.IsCheck)
            DataModel.CheckedEgg = evt.Index;
        else if (DataModel.CheckedEgg == evt.Index)
            DataModel.CheckedEgg = -1;
    }

    void OnOpenList(IEvent ievent)
    {
        UIEvent_HatchingHouseOpenList evt = (UIEvent_HatchingHouseOpenList)ievent;
        DataModel.SelectIndex = evt.Index;
        DataModel.ShowEggList = evt.IsShow;
    }

    void OnOperate(IEvent ievent)
    {
        UIEvent_HatchingOperate evt = (UIEvent_HatchingOperate)ievent;
        // Sends the operation type and slot index with the building's area and the checked egg,
        // which is −1 when none is checked.
        NetManager.Instance.Request("HatchingOperate", evt.Type, mBuildingData.AreaId, evt.Index, DataModel.CheckedEgg);
    }
}
