using System;
using System.Collections.Generic;
using ClientDataModel;
using DataContract;
using EventSystem;
using UnityEngine;
using Xunit;

public class CityTests
{
    static CityDataModel Model
    {
        // The city controller's model under the empty key; the first test checks that it is among
        // the sources the window binds.
        get { return (CityDataModel)UIManager.Instance.GetController(UIConfig.CityUI).GetDataModel(string.Empty); }
    }

    static UICity OpenCity()
    {
        return Support.Open(UIConfig.CityUI).GetComponent<UICity>();
    }

    static UIBuilding Building(UICity city, int areaId)
    {
        // Area ids start at 1 and buildings come in hierarchy order, so area 2 is index 1;
        // GetComponentsInChildren skips inactive objects, so a hidden building would shift the
        // later indexes.
        return city.GetComponentsInChildren<UIBuilding>()[areaId - 1];
    }

    static Vector3 MapPosition(UICity city)
    {
        return city.ScrollViewMap.transform.localPosition;
    }

    static TweenAlpha Mask(UICity city)
    {
        return city.GetComponentsInChildren<TweenAlpha>()[0];
    }

    static bool MultiTouch
    {
        get { return UIManager.Instance.UIRoot.GetComponentInChildren<UICamera>().allowMultiTouch; }
    }

    static void Select(int typeId)
    {
        EventDispatcher.Instance.DispatchEvent(new UIEvent_CitySelectBuilding(typeId));
    }

    /// <summary>The fly icons in the air and where they go.</summary>
    static List<Vector3> Flying()
    {
        var targets = new List<Vector3>();
        // Inactive icons are skipped by GetComponentsInChildren, so only icons still in the air
        // are counted, and each one's tween target is returned.
        foreach (TweenPosition tween in UIManager.Instance.UIRoot.GetComponentsInChildren<TweenPosition>())
        {
            if (tween.gameObject.name == "UI/Icon/IconIdFly.prefab")
                targets.Add(tween.to);
        }
        return targets;
    }

    static Vector3 OnRoot(GameObject go)
    {
        // InverseTransformPoint subtracts the root's world position, giving a point in the same
        // frame as the fly tweens' targets.
        return UIManager.Instance.UIRoot.InverseTransformPoint(go.transform.position);
    }

    [Fact]
    public void OpeningBindsTheModelsListensAndTurnsMultitouchOff()
    {
        UICity city = OpenCity();
        // Assert.Equal compares the arrays element by element, so the binding order matters as
        // well: resources bag, city model, the arena model under "Arena", then the share frame
        // model.
        object[] bound = { PlayerDataManager.Instance.PlayerDataModel.Bags.Resources, Model, UIManager.Instance.GetController(UIConfig.AreanaUI).GetDataModel("Arena"), UIManager.Instance.GetController(UIConfig.ShareFrame).GetDataModel(string.Empty) };
        Assert.Equal(bound, city.BindRoot.Sources.ToArray());
        Assert.False(city.LevelupEffect.activeSelf);
        Assert.False(MultiTouch);
        // A construction list refresh must lead to exactly one building-select event, which shows
        // that the window listens once it is opened.
        Assert.Single(Support.Caught<UIEvent_CitySelectBuilding>(UIEvent_CitySelectBuilding.EVENT_TYPE, () => EventDispatcher.Instance.DispatchEvent(new UI_RefreshConstructionListEvent())));
        EventDispatcher.Instance.DispatchEvent(new CityBuildingLevelupEvent { AreaId = 1 });
        Assert.True(city.LevelupEffect.activeSelf);
        Host.Frame(40); // the home-exp icon lands, so no other test sees it flying
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void OpeningSpringsToTheFirstMatchingGuidePositionElseBackToTheStart()
    {
        OpenCity();
        Support.Close(UIConfig.CityUI);
        // Flag 100 is passed in SetFlagNet's first list, after which opening springs the map to
        // (-200, 50, 0) within 120 frames.
        PlayerDataManager.Instance.SetFlagNet(new Int32Array { Items = { 100 } }, new Int32Array());
        UICity city = OpenCity();
        Host.Frame(120);
        Assert.Equal(new Vector3(-200f, 50f, 0f), MapPosition(city));
        Support.Close(UIConfig.CityUI);

        PlayerDataManager.Instance.SetFlagNet(new Int32Array { Items = { 101 } }, new Int32Array());
        OpenCity();
        Host.Frame(120);
        // The map is read through the UICity from the previous opening, which relies on the window
        // object being reused between openings.
        Assert.Equal(new Vector3(0f, 40f, 0f), MapPosition(city));
        // Both flags are passed in the second list, so later openings see neither guide position.
        PlayerDataManager.Instance.SetFlagNet(new Int32Array(), new Int32Array { Items = { 100, 101 } });
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CloseButtonDeactivatesTheWindowAndUndoesTheOpening()
    {
        UICity city = OpenCity();
        TweenAlpha mask = Mask(city);
        // The mask tween, a selected building and an icon selection are set up first, so closing
        // has something to undo.
        city.PlayMaskTween(true);
        Host.Frame(30);
        Select(104);
        city.OnSelectBuildingIcon();

        // Closing must raise exactly one sailing event, of type 6.
        var sailing = Support.Caught<UIEvent_SailingOperation>(UIEvent_SailingOperation.EVENT_TYPE, city.OnCloseBtnClick);

        Assert.Equal(6, Assert.Single(sailing).Type);
        Assert.False(city.gameObject.activeSelf);
        Assert.Empty(city.BindRoot.Sources);
        Assert.False(city.Selected);
        Assert.Null(Model.CurrentSelect);
        Assert.Equal(mask.from, mask.value);
        Assert.True(MultiTouch);
        // After closing, a level-up event no longer shows the effect, so the window has stopped
        // listening.
        EventDispatcher.Instance.DispatchEvent(new CityBuildingLevelupEvent { AreaId = 1 });
        Assert.False(city.LevelupEffect.activeSelf);
    }

    [Fact]
    public void MapDragIsOffWhileGuidingAndTimersTickEveryThirtyFrames()
    {
        UICity city = OpenCity();
        // Step 3 counts as guiding; 60 frames then give 2 timer ticks, one for every 30 frames.
        GuideManager.Instance.CurrentStep = 3;
        var ticks = Support.Caught<UIEvent_CityUpdateTimeEvent>(UIEvent_CityUpdateTimeEvent.EVENT_TYPE, () => Host.Frame(60));
        Assert.Equal(2, ticks.Count);
        Assert.False(city.MapDrag.enabled);
        // With step -1, 5 frames are enough for the map drag to be switched back on.
        GuideManager.Instance.CurrentStep = -1;
        Host.Frame(5);
        Assert.True(city.MapDrag.enabled);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void ArenaCooldownCountsDownThenHides()
    {
        UICity city = OpenCity();
        TimerLogic timer = city.AreanCd.GetComponent<TimerLogic>();
        timer.TargetTime = DateTime.Now.AddMinutes(90);
        Host.Frame();
        // 90 minutes reads as hh:mm:ss, and the time spent between setting the target and
        // formatting allows anything from 01:29:50 to 01:30:00.
        Assert.Matches("^01:(29:5[0-9]|30:00)$", city.AreanCd.text);
        timer.TargetTime = DateTime.Now.AddSeconds(-1);
        Host.Frame();
        Assert.False(city.AreanCd.gameObject.activeSelf);
        // The target is pushed into the future and the label shown again, because the same window
        // object serves later tests.
        timer.TargetTime = DateTime.Now.AddHours(1);
        city.AreanCd.gameObject.SetActive(true);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void WishCooldownCountsDownThenShowsTheDictionaryText()
    {
        UICity city = OpenCity();
        GameObject wish = Prefabs.Child(city.gameObject, "Wish");
        UILabel label = wish.AddComponent<UILabel>();
        TimerLogic timer = wish.AddComponent<TimerLogic>();
        // The window's wish formatter is hooked into a fresh timer; 30 seconds left must read
        // 00:00:2x or 00:00:3x.
        timer.OnFormat = city.OnFormatWishCd;
        timer.TargetTime = DateTime.Now.AddSeconds(30);
        Host.Frame();
        Assert.Matches("^00:00:[23][0-9]$", label.text);
        timer.TargetTime = DateTime.Now.AddSeconds(-1);
        Host.Frame();
        Assert.Equal("可以许愿", label.text);

        // A null or timer-less label is left alone.
        UILabel plain = Prefabs.Child(city.gameObject, "Plain").AddComponent<UILabel>();
        city.OnFormatWishCd(null);
        city.OnFormatAreanCd(null);
        city.OnFormatWishCd(plain);
        city.OnFormatAreanCd(plain);
        Assert.Null(plain.text);
        UnityEngine.Object.Destroy(wish);
        UnityEngine.Object.Destroy(plain.gameObject);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CentringABuildingSelectsIt()
    {
        UICity city = OpenCity();
        city.UICenter.CenterOn(Building(city, 2).transform);
        // Area 2 holds building type 101, matching the rule that type id minus 100 plus 1 gives
        // the area.
        Assert.Equal(101, Model.CurrentSelect.BuildingId);
        Assert.Equal(2, Model.CurrentSelect.ArearId);
        // A centring callback with no object keeps the current selection.
        city.UICenter.onCenter(null);
        Assert.Equal(2, Model.CurrentSelect.ArearId);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void FocusCentresOnTheChildOrSpringsTheClippedMapWithinItsRange()
    {
        UICity city = OpenCity();
        Vector3 before = MapPosition(city);
        city.MoveFocusOn(Building(city, 5).gameObject);
        Assert.True(city.Selected);
        // The map position from before focusing is saved in BackupPosition, so it can be returned
        // to later.
        Assert.Equal(before, city.BackupPosition);
        Host.Frame(120);
        Assert.Equal(new Vector3(300f, -100f, 0f), MapPosition(city));
        Assert.Equal(0.6f, Mask(city).value);
        Assert.Equal(0.3f, city.RefreshTween.value);

        // For a landmark at x 700 the map ends at (-589, -90, 0), so the spring stops inside the
        // map's range instead of centring the landmark exactly.
        GameObject landmark = Prefabs.Child(city.ScrollViewMap.gameObject, "Landmark", 700f, 0f);
        city.MoveFocusOn(landmark, false);
        Host.Frame(120);
        Assert.Equal(new Vector3(-589f, -90f, 0f), MapPosition(city));
        Assert.Equal(0.3f, city.RefreshTween.value);
        UnityEngine.Object.Destroy(landmark);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void UnselectPlaysTheBoardAndMaskBackOnceAndClearsTheSelection()
    {
        UICity city = OpenCity();
        TweenPosition board = city.GetComponentInChildren<TweenPosition>();
        TweenAlpha mask = Mask(city);
        city.UICenter.CenterOn(Building(city, 4).transform);
        city.OnSelectBuildingIcon();
        city.PlayInfoBoardTween(true);
        city.PlayMaskTween(true);
        Host.Frame(30);
        Assert.Equal(board.to, board.value);
        // Playing the board forward again while it already sits at its end leaves the tween
        // disabled rather than replaying it.
        city.PlayInfoBoardTween(true);
        Assert.False(board.enabled);

        city.OnUnSelectBuildingIcon();
        Assert.False(city.Selected);
        Assert.Null(Model.CurrentSelect);
        Host.Frame(30);
        Assert.Equal(board.from, board.value);
        Assert.Equal(mask.from, mask.value);
        // The same holds backwards: once both tweens are back at from, a second backward play
        // starts neither.
        city.PlayInfoBoardTween(false);
        city.PlayMaskTween(false);
        Assert.False(board.enabled);
        Assert.False(mask.enabled);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void GotoCityEntersThenLeavesThroughTheServer()
    {
        UICity city = OpenCity();
        bool inCity = false;
        var requests = Support.Requests(() =>
        {
            city.OnGotoCityBtnClick();
            inCity = CityManager.Instance.IsInCityScene();
            city.OnGotoCityBtnClick();
        });
        Assert.Equal(new[] { "server: EnterCity", "server: LeaveCity" }, requests);
        Assert.True(inCity);
        Assert.False(CityManager.Instance.IsInCityScene());
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void FilterBitsKeepTheOthersAndThePetListScrollsToTheTopAtFrameEnd()
    {
        UICity city = OpenCity();
        // 5 sets bits 1 and 4; checking 2 ORs it in to give 7, and unchecking 1 clears it to give
        // 6.
        PetListFilter.FilterType = (PetListFileterType)5;
        var changes = Support.Caught<UIEvent_PetListFilterChange>(UIEvent_PetListFilterChange.EVENT_TYPE, () => city.OnFilterCheck((PetListFileterType)2, true));
        Assert.Equal((PetListFileterType)7, PetListFilter.FilterType);
        Assert.Single(changes);
        city.ScrollViewPetList.dragAmount = new Vector2(0f, 1f);
        city.OnFilterCheck((PetListFileterType)1, false);
        Assert.Equal((PetListFileterType)6, PetListFilter.FilterType);
        // The pet list keeps its drag amount until the frame ends, and only then scrolls to the
        // top (0).
        Assert.Equal(1f, city.ScrollViewPetList.dragAmount.y);
        Host.Frame();
        Assert.Equal(0f, city.ScrollViewPetList.dragAmount.y);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CreatePetOpensTheFirstMercenaryCampsHatchingHouse()
    {
        UICity city = OpenCity();
        city.CreatePet();
        GameObject house = UIManager.Instance.Windows[UIConfig.HatchingHouse];
        Assert.True(house.activeSelf);
        var requests = Support.Requests(house.GetComponentInChildren<UIHatchingCell>().OnClickCancel);
        // Cancelling on the hatching cell sends the house's area and the other values shown, "1 5
        // 0".
        Assert.StartsWith("server: HatchingOperate 1 5 0", Assert.Single(requests));
        Support.Close(UIConfig.HatchingHouse);

        // No camp (and a type with no table row): nothing opens.
        CityManager.Instance.BuildingDataList = new List<BuildingData> { new BuildingData { AreaId = 1, TypeId = 999 }, new BuildingData { AreaId = 2, TypeId = 100 } };
        city.CreatePet();
        Assert.False(house.activeSelf);
        Prefabs.Login();
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void EmployAndFireSendTheShownPet()
    {
        UICity city = OpenCity();
        Model.PetDetailData.PetId = 42;
        var requests = Support.Requests(() =>
        {
            city.EmployPet();
            city.UnemployPet();
        });
        Assert.Equal(new[] { "server: OperatePet 42 EMPLOY 0", "server: OperatePet 42 FIRE 0" }, requests);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void EveryBuildingOpensItsWindowAndTheCompositeHouseSetsItsFlagOnce()
    {
        UICity city = OpenCity();
        UIConfig[] windows = { UIConfig.PetFrameUI, UIConfig.FarmUI, UIConfig.AreanaUI, UIConfig.ComposeUI, UIConfig.HatchingHouse, UIConfig.WishingUI, UIConfig.AstrologyUI, UIConfig.SailingUI, UIConfig.SmithyUI, UIConfig.TradingUI, UIConfig.BattleUI };
        var arena = (ArenaDataModel)UIManager.Instance.GetController(UIConfig.AreanaUI).GetDataModel("Arena");
        arena.ShowRankList = true;
        PlayerDataManager.Instance.SetFlagNet(new Int32Array { Items = { 527 } }, new Int32Array { Items = { 528 } });
        // Building type index t is selected as id 100 + t, lives in area t + 1 and opens
        // windows[t]; for example Select(103) means area 4 and the compose window.
        for (int type = 0; type < windows.Length; type++)
        {
            Select(100 + type);
            List<UIEvent_OpenCityBuilding> opened = null;
            var requests = Support.Requests(() => opened = Support.Caught<UIEvent_OpenCityBuilding>(UIEvent_OpenCityBuilding.EVENT_TYPE, city.OpenCityBuildingUI));
            Assert.True(UIManager.Instance.Windows[windows[type]].activeSelf);
            Assert.Equal(type + 1, Assert.Single(opened).AreaId);
            Assert.Equal(type, opened[0].Type);
            // Only the composite house sends a request, setting flag 528 and clearing 527 through
            // the server.
            Assert.Equal(type == (int)BuildingType.CompositeHouse ? new[] { "server: SetFlag 528 527" } : new string[0], requests.ToArray());
            Support.Close(windows[type]);
        }
        Assert.False(arena.ShowRankList);
        Assert.True(PlayerDataManager.Instance.GetFlag(528));
        Assert.False(PlayerDataManager.Instance.GetFlag(527));
        // With flag 528 now set, opening the composite house again sends nothing.
        Select(103);
        Assert.Empty(Support.Requests(city.OpenCityBuildingUI));
        Support.Close(UIConfig.ComposeUI);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CollectResourceForTheSelectedAreaAndTheChoosePetList()
    {
        UICity city = OpenCity();
        Select(104);
        // Select(104) is type 4, so the resource is collected for area 5.
        Assert.Equal(new[] { "server: CollectResource 5" }, Support.Requests(city.CollectResource));
        city.OpenChooseBuildingPetList();
        Assert.True(Model.ShowChoosePetList);
        city.CloseBuildingChoosePet();
        Assert.False(Model.ShowChoosePetList);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void BuildingIconCentresTheFirstUpgradingOrNewBuilding()
    {
        UICity city = OpenCity();
        city.OnBuildingIconClick();
        // The first upgrading building is in area 3, and the map springs to (900, -100, 0) to
        // centre it.
        Assert.Equal(3, Model.CurrentSelect.ArearId);
        Host.Frame(120);
        Assert.Equal(new Vector3(900f, -100f, 0f), MapPosition(city));

        // Marking the second list entry as new puts area 2 ahead of area 3, so that one is chosen.
        CityManager.Instance.BuildingDataList[1].State = (int)BuildStateType.SomethingNew;
        city.OnBuildingIconClick();
        Assert.Equal(2, Model.CurrentSelect.ArearId);
        Prefabs.Login();
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void AConstructionListRefreshRecentersOnTheNearestBuilding()
    {
        UICity city = OpenCity();
        // From this map position the nearest building is the one in area 7.
        city.ScrollViewMap.transform.localPosition = new Vector3(-290f, -95f, 0f);
        EventDispatcher.Instance.DispatchEvent(new UI_RefreshConstructionListEvent());
        Assert.Equal(7, Model.CurrentSelect.ArearId);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void LevelUpShowsTheEffectAndFliesHomeExpThatIsDestroyedOnLanding()
    {
        UICity city = OpenCity();
        UIBuilding farm = Building(city, 2);
        EventDispatcher.Instance.DispatchEvent(new CityBuildingLevelupEvent { AreaId = 2, HomeExp = 30 });
        Assert.True(city.LevelupEffect.activeSelf);
        Assert.Equal(farm.BuildingIcon.transform.position, city.LevelupEffect.transform.position);
        Assert.True(city.LevelupEffect.GetComponentInChildren<ParticleSystem>().isPlaying);
        // The effect is placed on the building icon, while the experience icon starts at the
        // notice status and flies to the home icon.
        Assert.Equal(farm.NoticeStatus.transform.position, city.ExpFlyObj.transform.position);
        Assert.Equal(new[] { OnRoot(city.HomeObj) }, Flying());
        Host.Frame(40);
        Assert.Empty(Flying());

        // An inactive building and an event of the wrong type do nothing.
        city.LevelupEffect.SetActive(false);
        farm.gameObject.SetActive(false);
        EventDispatcher.Instance.DispatchEvent(new CityBuildingLevelupEvent { AreaId = 2 });
        // An event that only carries the level-up type, with no level-up data, is ignored as well.
        EventDispatcher.Instance.DispatchEvent(new EventBase(CityBuildingLevelupEvent.EVENT_TYPE));
        Assert.False(city.LevelupEffect.activeSelf);
        farm.gameObject.SetActive(true);
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CollectedResourcesFlyToTheirIconsWithAlternatingDelay()
    {
        UICity city = OpenCity();
        EventDispatcher.Instance.DispatchEvent(new CityGetResAnim { AreaId = 2, ItemId = 8, Type = 0, Count = 5 });
        // The first collected resource is not in the air after one frame, but it is after 25 more,
        // heading for the wood icon.
        Host.Frame();
        Assert.Empty(Flying());
        Host.Frame(25);
        Assert.Equal(new[] { OnRoot(city.WoodObj) }, Flying());

        EventDispatcher.Instance.DispatchEvent(new CityGetResAnim { AreaId = 2, ItemId = 9, Type = 0, Count = 5 });
        // A second collection right after flies at once toward its own icon, which shows the delay
        // alternates.
        Host.Frame();
        Assert.Contains(OnRoot(city.TieObj), Flying());

        EventDispatcher.Instance.DispatchEvent(new CityGetResAnim { AreaId = 2, ItemId = 3, Type = 1, Count = 5 });
        Host.Frame(26);
        Assert.Contains(OnRoot(city.HomeObj), Flying());
        // After 60 more frames every icon has landed and been removed.
        Host.Frame(60);
        Assert.Empty(Flying());
        Support.Close(UIConfig.CityUI);
    }

    [Fact]
    public void CloseSkillsClearsTheSkillsPanelFlag()
    {
        UICity city = OpenCity();
        // The skills event with true turns the skills panel flag on, so closing has something to
        // clear.
        EventDispatcher.Instance.DispatchEvent(new UIEvent_SeeSkills(null, true));
        Assert.True(Model.ShowSkills);
        city.OnClickCloseSkills();
        Assert.False(Model.ShowSkills);
        Support.Close(UIConfig.CityUI);
    }
}
