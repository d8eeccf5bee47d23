/*
 * Runs the city window. On enable it binds the resource, city, arena and share data models to
 * BindRoot and subscribes to construction-refresh, building-levelup and resource-animation events.
 * It then springs the map to the first guide position whose flags match, or back to the cached
 * starting position. On disable it removes those listeners and bindings, clears the selection and
 * resets the tweens. Player actions are passed on as dispatched events or CityManager calls.
 * Level-up and collection events fly icons from a building toward home or resource targets.
 * Multitouch on the root UICamera is turned off while the window is enabled and turned back on
 * when it is disabled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ClientDataModel;
using DataContract;
using DataTable;
using EventSystem;
using Debugger;

public class UICity : WindowBase
{
    /// <summary>
    /// Receives four data sources in OnEnable and has its bindings removed in OnDisable.
    /// </summary>
    public BindDataRoot BindRoot;
    public UICenterOnChild UICenter;
    public UIPanel ScrollViewMap;           //地图UI
    /// <summary>
    /// Cached in Awake from ScrollViewMap. Its local position is copied to BackupPosition whenever
    /// a building is selected or focused.
    /// </summary>
    private Transform mScrollViewMapTrans;  //地图Pos
    public UIScrollView ScrollViewPetList;
    /// <summary>
    /// Holds the map's local position, captured just before a selection or focus moves it.
    /// </summary>
    public Vector3 BackupPosition;          //地图原来的坐标
    /// <summary>
    /// Set to true by OnSelectBuildingIcon and MoveFocusOn. Cleared by OnUnSelectBuildingIcon and
    /// OnDisable.
    /// </summary>
    public bool Selected;                   //地图，是否选择建筑

    /// <summary>
    /// Fetched again from the CityUI controller on every enable. Pet employment and
    /// OpenCityBuildingUI read its current selection and pet detail.
    /// </summary>
    private CityDataModel DataModel;

    /// <summary>
    /// Sampled to its start in OnEnable and OnDisable. PlayMaskTween compares its value with from
    /// and to before playing.
    /// </summary>
    [SerializeField]
    private TweenAlpha MaskTween;               //蒙版Tween
    [SerializeField]
    private TweenPosition PositionTween;        //信息版面Tween
    public TweenAlpha RefreshTween;            //刷新按例
    /// <summary>
    /// Shown while the arena countdown is pending and hidden once the target time has passed; see
    /// OnFormatAreanCd.
    /// </summary>
    public UILabel AreanCd;                     //擂台冷却
    /// <summary>
    /// Collected once in Start. Until then OnBuildingIconClick returns early. The event handlers
    /// query the children again instead of using this cache.
    /// </summary>
    private UIBuilding[] BuildingList;
    /// <summary>
    /// Map local position recorded in Start. Unity calls OnEnable before Start, so on the first
    /// enable this is still zero and OnEnable skips the spring back.
    /// </summary>
    private Vector3 OriginalPos;                //缓存原始地图位置
    public UIDragScrollView MapDrag;

    /// <summary>
    /// Scanned in order in OnEnable, and the first matching entry decides where the map springs.
    /// </summary>
    public List<GuideFlagPos> GuideFlagPosList = new List<GuideFlagPos>();     //引导要显示的地图位置

    //升级主家园表现
    public GameObject LevelupEffect;
    public GameObject ExpFlyObj;
    public GameObject HomeObj;

    /// <summary>
    /// An entry matches when Flag is -1 or set and FalseFlag is -1 or unset. An entry with both at
    /// -1 never matches. For example, Flag 5 set and FalseFlag 6 unset springs the map to Pos.
    /// </summary>
    [Serializable]
    public class GuideFlagPos
    {
        public int Flag = -1;
        public int FalseFlag = -1;  //相反状态的标记,为了正常结束引导
        public Vector2 Pos = Vector2.zero;
    }

    #region 自己管理资源
    //岛屿收取资源表现
    public GameObject WoodObj;
    public GameObject TieObj;
    /// <summary>
    /// Static, so it is shared by every instance. It is loaded in Awake, and every fly icon is
    /// instantiated from it.
    /// </summary>
    public static GameObject MyPrefab;
    #endregion

    /// <summary>
    /// Any exception is logged, not thrown. If ScrollViewMap is missing, mScrollViewMapTrans stays
    /// null.
    /// </summary>
    void Awake()
    {
        try
        {
            mScrollViewMapTrans = ScrollViewMap.gameObject.transform;
            MyPrefab = ResourceManager.PrepareResourceSync<GameObject>("UI/Icon/IconIdFly.prefab");
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }
    }

    void Start()
    {
        try
        {
            // Each time UICenter centers a child, OnSelectInBuildingList announces the building
            // that child holds.
            UICenter.onCenter = OnSelectInBuildingList;

            // Only the UIBuilding components present under this object when Start runs are cached.
            BuildingList = gameObject.GetComponentsInChildren<UIBuilding>();
            OriginalPos = ScrollViewMap.transform.localPosition;
            SetAllowMultitouch(false);
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }
    }

    /// <summary>
    /// Looked up lazily from the hierarchy root and then cached. If no UICamera is found the call
    /// does nothing, and the next call tries again.
    /// </summary>
    private UICamera mUICamera;
    void SetAllowMultitouch(bool flag)
    {
        if (null == mUICamera && null != gameObject.transform.root)
            mUICamera = gameObject.transform.root.GetComponentInChildren<UICamera>();
        if (null != mUICamera)
            mUICamera.allowMultiTouch = flag;
    }

    void Update()
    {
        try
        {
            // Every fifth frame, map dragging is turned off while a guide is running and back on
            // otherwise. Nothing happens if MapDrag is unassigned.
            if (Time.frameCount % 5 == 0 && null != MapDrag)
            {
                if (GuideManager.Instance.IsGuiding())
                    MapDrag.enabled = false;
                else
                    MapDrag.enabled = true;
            }

            // Every 30th frame it broadcasts a city time update, so countdown listeners refresh
            // less often than every frame.
            if (Time.frameCount % 30 == 0)
            {
                EventDispatcher.Instance.DispatchEvent(new UIEvent_CityUpdateTimeEvent());
            }
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }      
    }

    /// <summary>
    /// Formatting callback for the arena cooldown label. While the TargetTime of the label's
    /// TimerLogic is later than server time, it makes sure AreanCd is visible and writes the
    /// remaining time. Otherwise it hides AreanCd. It returns unchanged if the label or its
    /// TimerLogic is missing.
    /// </summary>
    public void OnFormatAreanCd(UILabel label)
    {
        if ( label == null )
        {
            return;
        }
        
        TimerLogic tl = label.GetComponent<TimerLogic>();
        if ( tl == null)
        {
            return;
        }

        DateTime t = tl.TargetTime;
        if (t > Game.Instance.ServerTime)
        {
            if (!AreanCd.gameObject.activeSelf)
            {
                AreanCd.gameObject.SetActive(true);
            }
            label.text = GameUtils.GetTimeDiffString(t);
        }
        else
        {
            AreanCd.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Works like OnFormatAreanCd, except the label stays visible. Once the target time has passed,
    /// it shows dictionary text 270215 instead of a countdown.
    /// </summary>
    public void OnFormatWishCd(UILabel label)
    {
        if (label == null)
        {
            return;
        }

        TimerLogic tl = label.GetComponent<TimerLogic>();
        if (tl == null)
        {
            return;
        }

        DateTime t = tl.TargetTime;
        string s = string.Empty;
        if (t > Game.Instance.ServerTime)
        {
            s = GameUtils.GetTimeDiffString(t);
        }
        else
        {
            s = GameUtils.GetDictionaryText(270215);
        }

        label.text = s;
    }

    void OnEnable()
    {
        try
        {
            DataModel = UIManager.Instance.GetController(UIConfig.CityUI).GetDataModel(string.Empty) as CityDataModel;

            BindRoot.SetBindDataSource(PlayerDataManager.Instance.PlayerDataModel.Bags.Resources);
            BindRoot.SetBindDataSource(DataModel);
            // The arena controller's model is requested with the key "Arena", while the others use
            // an empty key.
            BindRoot.SetBindDataSource(UIManager.Instance.GetController(UIConfig.AreanaUI).GetDataModel("Arena"));
            BindRoot.SetBindDataSource(UIManager.Instance.GetController(UIConfig.ShareFrame).GetDataModel(string.Empty));

            // Sampling at factor 0 puts the info board and the mask back at their start state each
            // time the window opens.
            PositionTween.Sample(0, false);
            MaskTween.Sample(0, false);
			
            // Each listener added here is removed in OnDisable, so repeated enable and disable
            // cycles do not stack handlers.
            EventSystem.EventDispatcher.Instance.AddEventListener(EventSystem.UI_RefreshConstructionListEvent.EVENT_TYPE, OnRefreshConstructionListEvent);
            EventSystem.EventDispatcher.Instance.AddEventListener(EventSystem.CityBuildingLevelupEvent.EVENT_TYPE, OnBuildingLevelupEvent);
            EventSystem.EventDispatcher.Instance.AddEventListener(EventSystem.CityGetResAnim.EVENT_TYPE, OnPlayCityGetResAnim);

            bool find = false;
            foreach (GuideFlagPos pos in GuideFlagPosList)
            {
                if (pos.Flag == -1 && pos.FalseFlag == -1)
                {
                    continue;
                }

                if (pos.Flag != -1 && !PlayerDataManager.Instance.GetFlag(pos.Flag))
                {
                    continue;
                }

                if (pos.FalseFlag != -1 && PlayerDataManager.Instance.GetFlag(pos.FalseFlag))
                {
                    continue;
                }

                find = true;
                SpringPanel.Begin(ScrollViewMap.gameObject, pos.Pos, 6f);
                break;
            }

            // With no guide match, the map springs back to OriginalPos. The zero check skips this
            // until Start has recorded a position.
            if (!find && OriginalPos != Vector3.zero)
            {
                SpringPanel.Begin(ScrollViewMap.gameObject, OriginalPos, 6f);
            }

            // Hides any level-up effect left visible from the previous time the window was open.
            if (null != LevelupEffect)
            {
                LevelupEffect.SetActive(false);
            }

            SetAllowMultitouch(false);
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }
    }

    /// <summary>
    /// Undoes OnEnable. It also clears Selected and broadcasts an unselect so listeners drop the
    /// current building, then turns multitouch back on.
    /// </summary>
    void OnDisable()
    {
        try
        {
            EventSystem.EventDispatcher.Instance.RemoveEventListener(EventSystem.CityBuildingLevelupEvent.EVENT_TYPE, OnBuildingLevelupEvent);
            EventSystem.EventDispatcher.Instance.RemoveEventListener(EventSystem.UI_RefreshConstructionListEvent.EVENT_TYPE, OnRefreshConstructionListEvent);    
            EventSystem.EventDispatcher.Instance.RemoveEventListener(EventSystem.CityGetResAnim.EVENT_TYPE, OnPlayCityGetResAnim);

            BindRoot.RemoveBinding();

            Selected = false;
            EventSystem.EventDispatcher.Instance.DispatchEvent(new UIEvent_CityOnUnSelectBuilding());

            PositionTween.Sample(0, true);
            MaskTween.Sample(0, true);

            SetAllowMultitouch(true);
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }
    }

    void OnDestroy()
    {
        try
        {
            
        }
        catch (Exception ex)
        {
           Logger.Error(ex.ToString());
        }
    }

    public void OnCloseBtnClick()
    {
        // Closes CityUI through an event, then dispatches a sailing operation event with code 6.
        EventSystem.EventDispatcher.Instance.DispatchEvent(new Close_UI_Event(UIConfig.CityUI, true));
        EventDispatcher.Instance.DispatchEvent(new UIEvent_SailingOperation(6) );
    }

    /// <summary>
    /// Called by UICenter. The centered object must carry a ListItemLogic whose Item is a
    /// BuildingInfoDataModel.
    /// </summary>
    void OnSelectInBuildingList(GameObject centeredObject)
    {
        if (null == centeredObject)
        {
            return;
        }

        BuildingInfoDataModel model = centeredObject.GetComponent<ListItemLogic>().Item as BuildingInfoDataModel;

        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_CitySelectBuilding(model.BuildingId));
    }

    public void OnSelectBuildingIcon()
    {
        // Records the map position and marks a selection without moving the map.
        BackupPosition = mScrollViewMapTrans.localPosition;
        Selected = true;
    }

    //移动地图到指定的对象，只传一个对象不显示面板
    public void MoveFocusOn(GameObject obj, bool showMask = true)
    {
        BackupPosition = mScrollViewMapTrans.localPosition;
        Selected = true;

        if (showMask)
        {
            MaskTween.PlayForward();
            RefreshTween.Toggle();
        }

        //处理指定对象的移动锁定位置

        UICenterOnChild centerChild = NGUITools.FindInParents<UICenterOnChild>(obj);
        UIPanel panel = NGUITools.FindInParents<UIPanel>(obj);

        Transform targetTrans     = obj.transform;

        //如果有指定的居中对象  直接使用中心初始化移动到该位置
        if (centerChild != null)
        {
            if (centerChild.enabled)
            {
                centerChild.CenterOn(targetTrans);
            }
        }
        else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            //计算移动的目标位置
            UIScrollView scrollview = panel.GetComponent<UIScrollView>();
            // Negating the object's position in panel space gives the panel offset that brings the
            // object to the center. For example, an object at (300, 100) gives (-300, -100), and
            // the next line shifts y to -190.
            Vector3 targetPos = -panel.cachedTransform.InverseTransformPoint(targetTrans.position);
            targetPos.y -= 90f;

            //处理对应方向上的X，Y轴的偏移
            if (!scrollview.canMoveHorizontally)
                targetPos.x = panel.cachedTransform.localPosition.x;

            if (!scrollview.canMoveVertically)
                targetPos.y = panel.cachedTransform.localPosition.y;

            // Clamps the target into a fixed rectangle. For example, an x of -700 becomes -589 and
            // a y of 450 becomes 400.
            targetPos.x = Mathf.Clamp(targetPos.x, -589f, 583f);
            targetPos.y = Mathf.Clamp(targetPos.y, -407f, 400f);

            SpringPanel.Begin(panel.cachedGameObject, targetPos, 6f);
        }
    }

    /// <summary>
    /// Reverses the info board and mask tweens, which does nothing if they are already at their
    /// start. It then broadcasts an unselect and clears Selected.
    /// </summary>
    public void OnUnSelectBuildingIcon()
    {
        PlayInfoBoardTween(false);
        PlayMaskTween(false);
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_CityOnUnSelectBuilding());

        if (!Selected)
            return;

        Selected = false;
    }

    public void OnGotoCityBtnClick()
    {
        // Toggles between entering and leaving the city scene.
        if (CityManager.Instance.IsInCityScene())
        {
            CityManager.Instance.LeaveCity();
        }
        else
        {
            CityManager.Instance.EnterCity();
        }
    }

    /// <summary>
    /// Treats PetListFilter.FilterType as bit flags. Checking ORs the filter in, and unchecking
    /// clears it with AND NOT. For example, 0b0101 with 0b0100 unchecked leaves 0b0001. It then
    /// broadcasts a filter change with -1 and scrolls the pet list.
    /// </summary>
    public void OnFilterCheck(PetListFileterType filter, bool check)
    {
        if (check)
        {
            PetListFilter.FilterType |= filter;
        }
        else
        {
            PetListFilter.FilterType &= ~filter;
        }
        EventDispatcher.Instance.DispatchEvent(new UIEvent_PetListFilterChange(-1));
        // The coroutine waits until the end of the frame, after the filter change event has been
        // dispatched, before setting the drag amount.
        StartCoroutine(ScrollToPercent(0f));
    }

    IEnumerator ScrollToPercent(float p)
    {
        yield return new WaitForEndOfFrame();
        ScrollViewPetList.SetDragAmount(0f, p, false);
    }

    //孵蛋处显示UIHatchHouse
    public void CreatePet()
    {
        foreach (var building in CityManager.Instance.BuildingDataList)
        {
            BuildingRecord buildingRecord = Table.GetBuilding(building.TypeId);
            
            if (null == buildingRecord)
            {
                continue;
            }

            if (buildingRecord.Type == (int)BuildingType.MercenaryCamp)
            {
                Show_UI_Event evt = new Show_UI_Event(UIConfig.HatchingHouse, new UIHatchingHouseArguments() { BuildingData = building });

                EventDispatcher.Instance.DispatchEvent(evt);
                
                break;
            }
        }
    }

    public void EmployPet()
    {
        // Employing and firing both act on the pet currently shown in DataModel.PetDetailData.
        CityManager.Instance.OperatePet(DataModel.PetDetailData.PetId, PetOperationType.EMPLOY, 0);
    }

    public void UnemployPet()
    {
        CityManager.Instance.OperatePet(DataModel.PetDetailData.PetId, PetOperationType.FIRE, 0);
    }


    /// <summary>
    /// Looks up the table record for the selected building id and the live building data for its
    /// area id. It then opens the window that matches the record type and passes the building data
    /// along. Types without a case open nothing, but the UIEvent_OpenCityBuilding announcement at
    /// the end is still dispatched.
    /// </summary>
    public void OpenCityBuildingUI()
    {
        BuildingRecord record = Table.GetBuilding(DataModel.CurrentSelect.BuildingId);
        BuildingData building = CityManager.Instance.GetBuildingByAreaId(DataModel.CurrentSelect.ArearId);

        switch ((BuildingType)record.Type)
        {
            case BuildingType.BaseCamp:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.PetFrameUI, null);
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.Farm:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.FarmUI, new FarmArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;
            
            case BuildingType.ArenaTemple:
                {
                    // The rank list event goes out before the arena window is shown.
                    UIEvent_RankList evt1 = new UIEvent_RankList(false);
                    EventDispatcher.Instance.DispatchEvent(evt1);

                    Show_UI_Event evt = new Show_UI_Event(UIConfig.AreanaUI, new ArenaArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.CompositeHouse:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.ComposeUI, new ComposeArguments() { BuildingData = building,Tab = -1 });
                    EventDispatcher.Instance.DispatchEvent(evt);
                    
                    // Only while flag 528 is unset, opening this building sets 528 and clears 527
                    // through the network.
                    if (!PlayerDataManager.Instance.GetFlag(528))
                    {
                        Int32Array trueFlags = new Int32Array();
                        trueFlags.Items.Add(528);
                        Int32Array falseFlags = new Int32Array();
                        falseFlags.Items.Add(527);
                        PlayerDataManager.Instance.SetFlagNet(trueFlags, falseFlags);
                    }
                }
                break;
            case BuildingType.MercenaryCamp:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.HatchingHouse, new UIHatchingHouseArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.WishingPool:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.WishingUI, new WishingArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;
            case BuildingType.DemonCave:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.AstrologyUI ,new AstrologyArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.BraveHarbor:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.SailingUI, new SailingArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.BlacksmithShop:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.SmithyUI, new SmithyFrameArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.Exchange:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.TradingUI, new TradingArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;

            case BuildingType.WarHall:
                {
                    Show_UI_Event evt = new Show_UI_Event(UIConfig.BattleUI, new BattleArguments() { BuildingData = building });
                    EventDispatcher.Instance.DispatchEvent(evt);
                }
                break;
        }

        EventDispatcher.Instance.DispatchEvent(new UIEvent_OpenCityBuilding(DataModel.CurrentSelect.ArearId, record.Type));
    }

    /// <summary>添加资源到祭坛中 </summary>
    public void CollectResource()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_CityEvent("CollectResource", null));
    }

    /// <summary>关闭面板</summary>
    public void CloseBuildingChoosePet()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_CityEvent("CloseBuildingChoosePet", null));
    }

    /// <summary>显示宠物列表</summary>
    public void OpenChooseBuildingPetList()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_CityEvent("OpenChooseBuildingPetList", null));
    }

    /// <summary>
    /// Takes the first building in CityManager's list whose state is SomethingNew or Upgrading and
    /// centers the UIBuilding with the same area id. The outer break means only that first building
    /// is tried, even when no UI element matches it.
    /// </summary>
    public void OnBuildingIconClick()
    {
        if (null == BuildingList)
            return;

        //去升级的建筑状态中取Area,重新定位
        foreach (BuildingData info in CityManager.Instance.BuildingDataList)
        {
            BuildStateType type = (BuildStateType)info.State;
            if (type != BuildStateType.SomethingNew && type != BuildStateType.Upgrading)
                continue;

            foreach (UIBuilding ui in BuildingList)
            {
                if (ui.AreaId == info.AreaId)
                {
                    ui.CenterPos();
                    break;
                }
            }
            break;
        }
    }

    /// <summary>
    /// Returns early when the tween already sits at the requested end. For example, a forward call
    /// with value equal to to does nothing, so a finished tween is not replayed.
    /// </summary>
    public void PlayInfoBoardTween(bool forward)
    {
        if (forward)
        {
            if (PositionTween.value == PositionTween.to)
                return;
            PositionTween.PlayForward();
        }
        else
        {
            if (PositionTween.value == PositionTween.from)
                return;
            PositionTween.PlayReverse();
        }          
    }

    public void PlayMaskTween(bool forward)
    {
        if (forward)
        {
            if (MaskTween.value == MaskTween.to)
                return;
            MaskTween.PlayForward();
        }
        else
        {
            if (MaskTween.value == MaskTween.from)
                return;
            MaskTween.PlayReverse();
        }
    }

    void OnRefreshConstructionListEvent(IEvent ievent)
    {
        // Re-centers the building list whenever the construction list is refreshed.
        UICenter.Recenter();
    }

    /// <summary>
    /// For each active UIBuilding whose area id matches the event, it moves LevelupEffect to the
    /// building icon and restarts its particles. It then starts ExpFlyObj at the building's notice
    /// marker and flies a new icon to HomeObj as item 12 with HomeExp as the count.
    /// </summary>
    void OnBuildingLevelupEvent(IEvent ievent)
    {
        CityBuildingLevelupEvent castEvt = ievent as  CityBuildingLevelupEvent;
        if (castEvt == null)
        {
            return;
        }

        if (null == LevelupEffect)
            return;

        UIBuilding[] buildings = GetComponentsInChildren<UIBuilding>();
        foreach ( var buildingItem in buildings )
        {
            if ( castEvt.AreaId == buildingItem.AreaId && buildingItem.gameObject.activeSelf  )
            {
                Vector3 worldPos = buildingItem.BuildingIcon.transform.position;
                LevelupEffect.SetActive(true);
                LevelupEffect.transform.position = worldPos;

                ParticleSystem[] ps = LevelupEffect.GetComponentsInChildren<ParticleSystem>();
                foreach (var p in ps)
                {
                    // Stopping before playing restarts each particle system from the beginning,
                    // even if it is still running.
                    p.Stop();
                    p.Play();
                }

                // ExpFlyObj is a single shared start anchor, moved to each building before its
                // flight.
                ExpFlyObj.transform.position = buildingItem.NoticeStatus.transform.position;

                GameObject iconobj = Instantiate(MyPrefab) as GameObject;
                
                PlayerDataManager.Instance.PlayFlyItem(iconobj, ExpFlyObj.transform, HomeObj.transform, 12, castEvt.HomeExp, new Vector3(), 0.5f, new Vector3());
            }
        }
    }

    /// <summary>
    /// Alternates between 0.4 and 0 on every matching building, and keeps its value across events.
    /// Three matches in a row wait 0.4, 0 and then 0.4 seconds.
    /// </summary>
    float flyDelay = 0f;    //木铁分两次收取，木之间延时一下飞，不然在中间合并一下

    /// <summary>
    /// With Type 0, item 8 flies to WoodObj and item 9 flies to TieObj, carrying the event's own
    /// item id and count. With Type 1, the count flies to HomeObj as item 12. Each flight starts
    /// after flyDelay.
    /// </summary>
    void OnPlayCityGetResAnim(IEvent ievent)
    {
        CityGetResAnim evt = ievent as CityGetResAnim;

        UIBuilding[] buildings = GetComponentsInChildren<UIBuilding>();
        foreach (var buildingItem in buildings)
        {
            if ( evt.AreaId == buildingItem.AreaId && buildingItem.gameObject.activeSelf )
            {
                Transform trans = null;
                if (evt.ItemId == 8)
                {
                    trans = WoodObj.transform;
                }
                else if (evt.ItemId == 9)
                {
                    trans = TieObj.transform;
                }

                ExpFlyObj.transform.position = buildingItem.NoticeStatus.transform.position;

                flyDelay = (flyDelay == 0f) ? 0.4f : 0f;

                if (evt.Type == 0)
                {
                    StartCoroutine( 
                        FlyWaitCoroutine( flyDelay, () =>
                            {
                                GameObject iconobj = Instantiate(MyPrefab) as GameObject;
                                
                                PlayerDataManager.Instance.PlayFlyItem(iconobj, ExpFlyObj.transform, trans, evt.ItemId, evt.Count, new Vector3(), 0.5f, new Vector3());
                            })
                        );
                }
                else if (evt.Type == 1)
                {
                    StartCoroutine(
                            FlyWaitCoroutine( flyDelay, () =>
                            {
                                GameObject iconobj = Instantiate(MyPrefab) as GameObject;
                                
                                PlayerDataManager.Instance.PlayFlyItem(iconobj, ExpFlyObj.transform, HomeObj.transform, 12, evt.Count, new Vector3(), 0.5f, new Vector3());
                            })
                        );
                }
            }
        }
    }

    /// <summary>
    /// Waits the given number of seconds, then runs the action.
    /// </summary>
    IEnumerator FlyWaitCoroutine( float waitTime, Action act )
    {
        yield return new WaitForSeconds(waitTime);

        act.Invoke();
    }

    //---点击技能介绍界面关闭按钮---
    public void OnClickCloseSkills()
    {
        // Sends UIEvent_SeeSkills with null and false.
        EventDispatcher.Instance.DispatchEvent(new UIEvent_SeeSkills(null,false));
    }
}
