public static partial class FastCallInit
{
    /// <summary>
    /// Every method here has the same shape: it casts the receiver _this and the entries of param
    /// to concrete types, makes one member access or call, and returns the result as object. This
    /// one unboxes param[0] as bool. Unboxing needs the exact boxed type, so a boxed int such as 1
    /// throws InvalidCastException rather than becoming true, and a null entry throws
    /// NullReferenceException.
    /// </summary>
    private static object _T2422(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).ShowInspireMessage=(bool)param[0];
        // Setters and void calls return null, so a caller cannot tell their result from a getter
        // that read a null reference.
        return null;
    }
    /// <summary>
    /// Same unboxing rule as ShowInspireMessage: param[0] must hold a boxed bool.
    /// </summary>
    private static object _T2423(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).InspireGold=(bool)param[0];
        return null;
    }
    /// <summary>
    /// The property is returned as object. If it is a value type, it is boxed, so each call
    /// allocates a new box.
    /// </summary>
    private static object _T2424(object _this, object[] param)
    {
        // A null _this passes the reference cast, and the property read then throws
        // NullReferenceException. A receiver of an unrelated type throws InvalidCastException at
        // the cast instead.
        return ((ClientDataModel.AttributeDataModel)_this).HpPercent;
    }
    private static object _T2425(object _this, object[] param)
    {
        // The cast also accepts any subclass of BagBaseDataModel, so the same method reads Size
        // from every derived bag type.
        return ((ClientDataModel.BagBaseDataModel)_this).Size;
    }
    private static object _T2426(object _this, object[] param)
    {
        // Reads Repair from whichever VIPRecord the caller passes. The lookup of the record
        // happens elsewhere.
        return ((DataTable.VIPRecord)_this).Repair;
    }
    private static object _T2427(object _this, object[] param)
    {
        GameUtils.OnQuickRepair();
        return null;
    }
    private static object _T2428(object _this, object[] param)
    {
        // This is a static table lookup, so _this is ignored. param[0] must be a boxed int.
        // Whatever GetMapTransfer returns for an unknown id, including null, reaches the caller
        // unchanged.
        return DataTable.Table.GetMapTransfer((int)param[0]);
    }
    private static object _T2429(object _this, object[] param)
    {
        // SceneID, PosX and PosZ are exposed by three separate methods, so a caller that needs a
        // whole transfer destination makes three calls on the same record.
        return ((DataTable.MapTransferRecord)_this).SceneID;
    }
    private static object _T2430(object _this, object[] param)
    {
        return ((DataTable.MapTransferRecord)_this).PosX;
    }
    private static object _T2431(object _this, object[] param)
    {
        return ((DataTable.MapTransferRecord)_this).PosZ;
    }
    private static object _T2432(object _this, object[] param)
    {
        // This is the first link of a chain: PlayerDataManager gives SelectTargetData, which gives
        // CharacterBase, which gives CharacterId. Each step is a separate call, and each step
        // throws NullReferenceException if the step before it returned null.
        return ((PlayerDataManager)_this).SelectTargetData;
    }
    private static object _T2433(object _this, object[] param)
    {
        return ((ClientDataModel.SelectTargetDataModel)_this).CharacterBase;
    }
    private static object _T2434(object _this, object[] param)
    {
        return ((ClientDataModel.CharacterBaseDataModel)_this).CharacterId;
    }
    private static object _T2435(object _this, object[] param)
    {
        // param[0] must hold a boxed ulong. A boxed int or long with the same numeric value throws
        // InvalidCastException, because unboxing does not widen or convert.
        return ((ObjManager)_this).FindCharacterById((ulong)param[0]);
    }
    private static object _T2436(object _this, object[] param)
    {
        // The cast is to ObjBase, so any object derived from it is accepted here, including the
        // ObjCharacter instances the following methods read.
        return ((ObjBase)_this).GetObjType();
    }
    private static object _T2437(object _this, object[] param)
    {
        return ((ObjCharacter)_this).Name;
    }
    private static object _T2438(object _this, object[] param)
    {
        // GetLevel is a method call, unlike Name, Reborn and RoleId, which are read as members.
        return ((ObjCharacter)_this).GetLevel();
    }
    private static object _T2439(object _this, object[] param)
    {
        return ((ObjCharacter)_this).Reborn;
    }
    private static object _T2440(object _this, object[] param)
    {
        return ((ObjCharacter)_this).RoleId;
    }
    private static object _T2441(object _this, object[] param)
    {
        // Reads the close time carried by a NotifyDungeonTime event object. Its unit and type are
        // whatever that event defines.
        return ((EventSystem.NotifyDungeonTime)_this).CloseTime;
    }
    private static object _T2442(object _this, object[] param)
    {
        return ((EventSystem.EquipDurableChange)_this).State;
    }
    private static object _T2443(object _this, object[] param)
    {
        // This getter pairs with the setter below, so a value can be read, adjusted by the caller
        // and written back. The setter needs a boxed int.
        return ((ClientDataModel.MainUIDataModel)_this).Equipdurable;
    }
    private static object _T2444(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).Equipdurable=(int)param[0];
        return null;
    }
    /// <summary>
    /// This writes the radar map's scene id. The matching getter follows later, after the
    /// experience-rate methods.
    /// </summary>
    private static object _T2445(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).SceneId=(int)param[0];
        return null;
    }
    private static object _T2446(object _this, object[] param)
    {
        // This is static and ignores _this and param. The raw result of GetNetworkState is
        // returned boxed.
        return PlatformHelper.GetNetworkState();
    }
    /// <summary>
    /// param[0] is unboxed as int and then cast to NetworkStatus. An enum cast does not check the
    /// range, so an int with no named member is stored unchanged.
    /// </summary>
    private static object _T2447(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).DeviceNetWorkStatus=(ClientDataModel.NetworkStatus)(int)param[0];
        return null;
    }
    private static object _T2448(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).TimeString=(string)param[0];
        return null;
    }
    private static object _T2449(object _this, object[] param)
    {
        // This is static and ignores _this. It returns whatever PlatformHelper reports as the
        // battery level.
        return PlatformHelper.GetBatteryLevel();
    }
    /// <summary>
    /// param[0] must be a boxed float. A boxed double such as 0.5 throws InvalidCastException, even
    /// though the same value would convert implicitly in typed code.
    /// </summary>
    private static object _T2450(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).BatteryProgress=(float)param[0];
        return null;
    }
    private static object _T2451(object _this, object[] param)
    {
        return ((ClientDataModel.DeviceInfoDataModel)_this).BatteryProgress;
    }
    private static object _T2452(object _this, object[] param)
    {
        // Returns Unity's Color.white, which is (1, 1, 1, 1), as a fresh boxed struct. _this and
        // param are ignored.
        return UnityEngine.Color.white;
    }
    /// <summary>
    /// Color is a struct, so unboxing copies it. Later changes to the caller's Color do not reach
    /// the model.
    /// </summary>
    private static object _T2453(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).BatteryProgressColor=(UnityEngine.Color)param[0];
        return null;
    }
    private static object _T2454(object _this, object[] param)
    {
        // Returns the MissionProgressData object held by MainUIDataModel. The next several methods
        // operate on that object.
        return ((ClientDataModel.MainUIDataModel)_this).MissionProgress;
    }
    private static object _T2455(object _this, object[] param)
    {
        ((ClientDataModel.MissionProgressData)_this).Show=(bool)param[0];
        return null;
    }
    /// <summary>
    /// CurrentValue pairs with Speed, which is written and read further down. Both unbox or box a
    /// float.
    /// </summary>
    private static object _T2456(object _this, object[] param)
    {
        ((ClientDataModel.MissionProgressData)_this).CurrentValue=(float)param[0];
        return null;
    }
    /// <summary>
    /// Percent is read from an UpdateMissionProgressEvent. Any conversion of it into CurrentValue,
    /// which needs a boxed float, is up to the caller.
    /// </summary>
    private static object _T2457(object _this, object[] param)
    {
        return ((EventSystem.UpdateMissionProgressEvent)_this).Percent;
    }
    private static object _T2458(object _this, object[] param)
    {
        return ((EventSystem.ShowMissionProgressEvent)_this).ProgressName;
    }
    private static object _T2459(object _this, object[] param)
    {
        ((ClientDataModel.MissionProgressData)_this).ProgressName=(string)param[0];
        return null;
    }
    private static object _T2460(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).Level=(int)param[0];
        return null;
    }
    /// <summary>
    /// Returns the list reference itself, not a copy, so a caller that edits the returned list
    /// changes the model's list directly.
    /// </summary>
    private static object _T2461(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).MaxValues;
    }
    /// <summary>
    /// The reference cast accepts null, so a null param[0] is stored as a null MaxValues. A list of
    /// another element type throws InvalidCastException.
    /// </summary>
    private static object _T2462(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).MaxValues=(System.Collections.Generic.List<int>)param[0];
        return null;
    }
    private static object _T2463(object _this, object[] param)
    {
        return ((DataTable.LevelDataRecord)_this).NeedExp;
    }
    private static object _T2464(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).Level;
    }
    /// <summary>
    /// ExpRate takes a boxed float. If it is computed from the int Level setter's values and a
    /// NeedExp record value, the division has to be done in floating point before boxing, or the
    /// unbox throws.
    /// </summary>
    private static object _T2465(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).ExpRate=(float)param[0];
        return null;
    }
    private static object _T2466(object _this, object[] param)
    {
        return ((ClientDataModel.RadarMapDataModel)_this).SceneId;
    }
    private static object _T2467(object _this, object[] param)
    {
        // Returns the object's transform. Its eulerAngles are read by the method further down for
        // the radar arrow.
        return ((ObjBase)_this).ObjTransform;
    }
    /// <summary>
    /// PalyerLocX and PalyerLocY both take boxed ints. A float radar position has to be converted
    /// to int before boxing, or the unbox throws.
    /// </summary>
    private static object _T2468(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).PalyerLocX=(int)param[0];
        return null;
    }
    private static object _T2469(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).PalyerLocY=(int)param[0];
        return null;
    }
    private static object _T2470(object _this, object[] param)
    {
        return ((ClientDataModel.RadarMapDataModel)_this).MapWidth;
    }
    private static object _T2471(object _this, object[] param)
    {
        return ((ClientDataModel.RadarMapDataModel)_this).MapHeight;
    }
    /// <summary>
    /// Vector3 is a struct, so ArrowLoc receives a copy of the unboxed value.
    /// </summary>
    private static object _T2472(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).ArrowLoc=(UnityEngine.Vector3)param[0];
        return null;
    }
    private static object _T2473(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).MapLoc=(UnityEngine.Vector3)param[0];
        return null;
    }
    /// <summary>
    /// The boxed Vector3 returned is a copy. Changing it does not move MapLoc; the new value has to
    /// be written back through the MapLoc setter.
    /// </summary>
    private static object _T2474(object _this, object[] param)
    {
        return ((ClientDataModel.RadarMapDataModel)_this).MapLoc;
    }
    /// <summary>
    /// Unity returns eulerAngles in degrees, with each component normalised to the range 0 to 360.
    /// </summary>
    private static object _T2475(object _this, object[] param)
    {
        return ((UnityEngine.Transform)_this).eulerAngles;
    }
    private static object _T2476(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).ArrowRotate=(UnityEngine.Vector3)param[0];
        return null;
    }
    private static object _T2477(object _this, object[] param)
    {
        return ((EventSystem.Postion_Change_Event)_this).Loction;
    }
    /// <summary>
    /// Mathf.Cos expects radians. An angle in degrees, such as a eulerAngles component, needs
    /// converting first: 90 degrees is about 1.5708 radians, whose cosine is about 0, while Cos(90)
    /// treats 90 as radians and gives about -0.448.
    /// </summary>
    private static object _T2478(object _this, object[] param)
    {
        return UnityEngine.Mathf.Cos((float)param[0]);
    }
    /// <summary>
    /// Same radian rule as Cos above: Sin(1.5708) is about 1. param[0] must be a boxed float, and
    /// _this is ignored.
    /// </summary>
    private static object _T2479(object _this, object[] param)
    {
        return UnityEngine.Mathf.Sin((float)param[0]);
    }
    private static object _T2480(object _this, object[] param)
    {
        return ((EventSystem.RefresSceneMap)_this).SceneId;
    }
    /// <summary>
    /// Reads the scene's terrain width. The MapWidth setter below needs a boxed float, so if this
    /// value is integral it has to be converted before being passed on.
    /// </summary>
    private static object _T2481(object _this, object[] param)
    {
        return ((DataTable.SceneRecord)_this).TerrainHeightMapWidth;
    }
    private static object _T2482(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).MapWidth=(float)param[0];
        return null;
    }
    private static object _T2483(object _this, object[] param)
    {
        return ((DataTable.SceneRecord)_this).TerrainHeightMapLength;
    }
    private static object _T2484(object _this, object[] param)
    {
        ((ClientDataModel.RadarMapDataModel)_this).MapHeight=(float)param[0];
        return null;
    }
    /// <summary>
    /// Returns the CharaModels list by reference. Clear and UpdateRadarMapLoction below act on that
    /// same list.
    /// </summary>
    private static object _T2485(object _this, object[] param)
    {
        return ((ClientDataModel.RadarMapDataModel)_this).CharaModels;
    }
    /// <summary>
    /// Clear empties the list but keeps the same list object, so every holder of that reference
    /// sees it empty at once.
    /// </summary>
    private static object _T2486(object _this, object[] param)
    {
        ((System.Collections.Generic.List<ClientDataModel.RararCharDataModel>)_this).Clear();
        return null;
    }
    /// <summary>
    /// This needs two entries: the list in param[0] and a boxed float in param[1]. A shorter array
    /// throws IndexOutOfRangeException before the call is made.
    /// </summary>
    private static object _T2487(object _this, object[] param)
    {
        ((ObjManager)_this).UpdateRadarMapLoction((System.Collections.Generic.List<ClientDataModel.RararCharDataModel>)param[0],(float)param[1]);
        return null;
    }
    /// <summary>
    /// Speed and CurrentValue are exposed as separate getters and a setter, so any stepping of the
    /// progress value is done by the caller with these calls.
    /// </summary>
    private static object _T2488(object _this, object[] param)
    {
        return ((ClientDataModel.MissionProgressData)_this).Speed;
    }
    private static object _T2489(object _this, object[] param)
    {
        return ((ClientDataModel.MissionProgressData)_this).CurrentValue;
    }
    private static object _T2490(object _this, object[] param)
    {
        ((ClientDataModel.MissionProgressData)_this).Speed=(float)param[0];
        return null;
    }
    /// <summary>
    /// BuffLastTime is a float in both directions. TimeString and BuffTimeShow below take the
    /// display text and visibility separately, and nothing here derives one from the other.
    /// </summary>
    private static object _T2491(object _this, object[] param)
    {
        return ((ClientDataModel.BuffCell)_this).BuffLastTime;
    }
    private static object _T2492(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).BuffLastTime=(float)param[0];
        return null;
    }
    private static object _T2493(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).TimeString=(string)param[0];
        return null;
    }
    private static object _T2494(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).BuffTimeShow=(bool)param[0];
        return null;
    }
    /// <summary>
    /// Reads Latency from the network client agent. Its unit and type are defined there. The ping
    /// text and colour are set by the two setters that follow.
    /// </summary>
    private static object _T2495(object _this, object[] param)
    {
        return ((MintyNetLib.ClientAgentBase)_this).Latency;
    }
    private static object _T2496(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).PingString=(string)param[0];
        return null;
    }
    private static object _T2497(object _this, object[] param)
    {
        ((ClientDataModel.DeviceInfoDataModel)_this).PingColor=(UnityEngine.Color)param[0];
        return null;
    }
    /// <summary>
    /// This is static, so _this is ignored. The SceneRecord cast accepts null, so a null param[0]
    /// is passed straight to Scene.IsDungeon.
    /// </summary>
    private static object _T2498(object _this, object[] param)
    {
        return Scene.IsDungeon((DataTable.SceneRecord)param[0]);
    }
    /// <summary>
    /// IsDungeon stores an int. A boxed bool is rejected by the unbox, so a true or false result
    /// has to be mapped to an int before this setter is called.
    /// </summary>
    private static object _T2499(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).IsDungeon=(int)param[0];
        return null;
    }
    /// <summary>
    /// Works like the IsDungeon lookup above: static, _this ignored, and the record passed through
    /// without a null check.
    /// </summary>
    private static object _T2500(object _this, object[] param)
    {
        return Scene.IsInFuben((DataTable.SceneRecord)param[0]);
    }
    /// <summary>
    /// Works like the IsDungeon setter: IsInFuben takes a boxed int, not a bool.
    /// </summary>
    private static object _T2501(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).IsInFuben=(int)param[0];
        return null;
    }
    /// <summary>
    /// IsAutoFight is read and written as an int. Its setter follows after the call that clears the
    /// selected target.
    /// </summary>
    private static object _T2502(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).IsAutoFight;
    }
    /// <summary>
    /// ResetSelectTarget takes no arguments, so param is never indexed and may be empty.
    /// </summary>
    private static object _T2503(object _this, object[] param)
    {
        ((PlayerDataManager)_this).ResetSelectTarget();
        return null;
    }
    private static object _T2504(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).IsAutoFight=(int)param[0];
        return null;
    }
    private static object _T2505(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).DungeonTimeStr=(string)param[0];
        return null;
    }
    /// <summary>
    /// Returns the BossRankDataModel. Its Entrys collection holds the BossRankEntry objects filled
    /// by the setters below.
    /// </summary>
    private static object _T2506(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).BossRank;
    }
    private static object _T2507(object _this, object[] param)
    {
        return ((ClientDataModel.BossRankDataModel)_this).Entrys;
    }
    /// <summary>
    /// Damage is stored as a string, so any number formatting, for example through GetBigValueStr
    /// further down, is done before this call.
    /// </summary>
    private static object _T2508(object _this, object[] param)
    {
        ((ClientDataModel.BossRankEntry)_this).Damage=(string)param[0];
        return null;
    }
    private static object _T2509(object _this, object[] param)
    {
        ((ClientDataModel.BossRankEntry)_this).Name=(string)param[0];
        return null;
    }
    /// <summary>
    /// Rank on a BossRankEntry is a string. This is unlike DamageUnit's Rank, which is read
    /// separately from damage data.
    /// </summary>
    private static object _T2510(object _this, object[] param)
    {
        ((ClientDataModel.BossRankEntry)_this).Rank=(string)param[0];
        return null;
    }
    private static object _T2511(object _this, object[] param)
    {
        ((ClientDataModel.BossRankEntry)_this).Show=(bool)param[0];
        return null;
    }
    private static object _T2512(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).IsShowInsprie=(bool)param[0];
        return null;
    }
    private static object _T2513(object _this, object[] param)
    {
        ((ClientDataModel.BossRankDataModel)_this).TitleId=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads CanInspire from a FubenRecord. The related IsShowInsprie flag above takes a boxed
    /// bool.
    /// </summary>
    private static object _T2514(object _this, object[] param)
    {
        return ((DataTable.FubenRecord)_this).CanInspire;
    }
    private static object _T2515(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).ShowActivityTip=(bool)param[0];
        return null;
    }
    /// <summary>
    /// Reads CanRebornGuard from a GuildAccessRecord. The button flag set next takes a boxed bool.
    /// </summary>
    private static object _T2516(object _this, object[] param)
    {
        return ((DataTable.GuildAccessRecord)_this).CanRebornGuard;
    }
    private static object _T2517(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).IsShowAttackCityBtn=(bool)param[0];
        return null;
    }
    private static object _T2518(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).Dungeon;
    }
    private static object _T2519(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_ShowDungeonQueue)_this).IsShow;
    }
    /// <summary>
    /// IsShow on the queue model takes an int, while IsWindowShow below takes a bool. Each setter
    /// rejects the other's boxed type.
    /// </summary>
    private static object _T2520(object _this, object[] param)
    {
        ((ClientDataModel.DungeonQueueDataModel)_this).IsShow=(int)param[0];
        return null;
    }
    private static object _T2521(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_CloseDungeonQueue)_this).ShowMessageType;
    }
    private static object _T2522(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_WindowShowDungeonQueue)_this).QueueID;
    }
    private static object _T2523(object _this, object[] param)
    {
        ((ClientDataModel.DungeonQueueDataModel)_this).IsWindowShow=(bool)param[0];
        return null;
    }
    private static object _T2524(object _this, object[] param)
    {
        ((ClientDataModel.DungeonQueueDataModel)_this).QueueID=(int)param[0];
        return null;
    }
    private static object _T2525(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_WindowShowDungeonQueue)_this).QueueDateTime;
    }
    /// <summary>
    /// DateTime is a struct, so StartTime receives a copy. The value must be boxed as DateTime
    /// exactly; a tick count or a string is rejected by the unbox.
    /// </summary>
    private static object _T2526(object _this, object[] param)
    {
        ((ClientDataModel.DungeonQueueDataModel)_this).StartTime=(System.DateTime)param[0];
        return null;
    }
    private static object _T2527(object _this, object[] param)
    {
        ((ClientDataModel.DungeonQueueDataModel)_this).FubenName=(string)param[0];
        return null;
    }
    /// <summary>
    /// Returns a boxed copy of StartTime. The elapsed queue time is left to the caller to compute.
    /// </summary>
    private static object _T2528(object _this, object[] param)
    {
        return ((ClientDataModel.DungeonQueueDataModel)_this).StartTime;
    }
    /// <summary>
    /// Reads the DamageList from the refresh event. The next methods read its Data, TopPlayers and
    /// NpcMaxHp.
    /// </summary>
    private static object _T2529(object _this, object[] param)
    {
        return ((EventSystem.RefreshDamageListEvent)_this).DamageList;
    }
    private static object _T2530(object _this, object[] param)
    {
        return ((DataContract.DamageList)_this).Data;
    }
    private static object _T2531(object _this, object[] param)
    {
        return ((DataContract.DamageList)_this).TopPlayers;
    }
    private static object _T2532(object _this, object[] param)
    {
        return ((DataContract.DamageList)_this).NpcMaxHp;
    }
    /// <summary>
    /// Count on the List of DamageUnit is read through the exact generic type. A list of any other
    /// element type fails the cast.
    /// </summary>
    private static object _T2533(object _this, object[] param)
    {
        return ((System.Collections.Generic.List<DataContract.DamageUnit>)_this).Count;
    }
    private static object _T2534(object _this, object[] param)
    {
        return ((DataContract.DamageUnit)_this).Rank;
    }
    private static object _T2535(object _this, object[] param)
    {
        return ((DataContract.DamageUnit)_this).Damage;
    }
    /// <summary>
    /// This is static and ignores _this. param[0] must be a boxed int, so a long or float damage
    /// value has to be converted before the call.
    /// </summary>
    private static object _T2536(object _this, object[] param)
    {
        return GameUtils.GetBigValueStr((int)param[0]);
    }
    /// <summary>
    /// Both arguments must be boxed floats. For example, Max(3f, 7.5f) returns 7.5f boxed. If
    /// either argument is NaN, System.Math.Max returns NaN.
    /// </summary>
    private static object _T2537(object _this, object[] param)
    {
        return System.Math.Max((float)param[0],(float)param[1]);
    }
    /// <summary>
    /// _this is unboxed as a float and formatted with the format string in param[0]. For example,
    /// 12.345f with "F1" gives "12.3". The current culture decides the decimal separator.
    /// </summary>
    private static object _T2538(object _this, object[] param)
    {
        return ((float)_this).ToString((string)param[0]);
    }
    private static object _T2539(object _this, object[] param)
    {
        return ((DataContract.DamageUnit)_this).Name;
    }
    /// <summary>
    /// ShowActivityTip is read back here. Its setter appears earlier, next to the guild and dungeon
    /// flags.
    /// </summary>
    private static object _T2540(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).ShowActivityTip;
    }
    private static object _T2541(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).ActivityTip=(string)param[0];
        return null;
    }
    private static object _T2542(object _this, object[] param)
    {
        return ((ClientDataModel.MainUIDataModel)_this).ShowDailyActivityBtn;
    }
    private static object _T2543(object _this, object[] param)
    {
        ((ClientDataModel.MainUIDataModel)_this).ShowDailyActivityBtn=(bool)param[0];
        return null;
    }
    /// <summary>
    /// Reads which button a BuffListBtn event refers to. The same event's Data is read separately
    /// below.
    /// </summary>
    private static object _T2544(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_BuffListBtn)_this).ButtonIndex;
    }
    private static object _T2545(object _this, object[] param)
    {
        return ((ClientDataModel.BuffListDataModel)_this).BuffListShow;
    }
    private static object _T2546(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffListShow=(bool)param[0];
        return null;
    }
    private static object _T2547(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_BuffListBtn)_this).Data;
    }
    private static object _T2548(object _this, object[] param)
    {
        return ((EventSystem.UIEvent_SyncBuffCell)_this).Data;
    }
    /// <summary>
    /// Reads the target object id from a BuffResult. Together with BuffTypeId, Type, BuffId and
    /// Param, these getters expose the fields that the BuffCell setters below copy into the UI.
    /// </summary>
    private static object _T2549(object _this, object[] param)
    {
        return ((DataContract.BuffResult)_this).TargetObjId;
    }
    private static object _T2550(object _this, object[] param)
    {
        return ((DataContract.BuffResult)_this).BuffTypeId;
    }
    private static object _T2551(object _this, object[] param)
    {
        // Reads the IsView flag of a BuffRecord. Whether a buff is shown is left to the caller to
        // decide from this value.
        return ((DataTable.BuffRecord)_this).IsView;
    }
    private static object _T2552(object _this, object[] param)
    {
        return ((DataContract.BuffResult)_this).Type;
    }
    private static object _T2553(object _this, object[] param)
    {
        return ((DataContract.BuffResult)_this).BuffId;
    }
    private static object _T2554(object _this, object[] param)
    {
        return ((ClientDataModel.BuffListDataModel)_this).ShowBuffs;
    }
    private static object _T2555(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).BuffId=(int)param[0];
        return null;
    }
    private static object _T2556(object _this, object[] param)
    {
        return ((DataContract.BuffResult)_this).Param;
    }
    private static object _T2557(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).BuffLayer=(int)param[0];
        return null;
    }
    private static object _T2558(object _this, object[] param)
    {
        ((ClientDataModel.BuffCell)_this).BuffLevel=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads the live Count of the ShowBuffs collection. Nothing here keeps BuffCount in step with
    /// it; BuffCount holds whatever int the next setter receives.
    /// </summary>
    private static object _T2559(object _this, object[] param)
    {
        return ((System.Collections.ObjectModel.Collection<ClientDataModel.BuffCell>)_this).Count;
    }
    private static object _T2560(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffCount=(int)param[0];
        return null;
    }
    private static object _T2561(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffInfoShow=(bool)param[0];
        return null;
    }
    /// <summary>
    /// Clears a Dictionary keyed by uint. Any BuffCell removed from it but still held in ShowBuffs
    /// stays there until that collection is cleared too.
    /// </summary>
    private static object _T2562(object _this, object[] param)
    {
        ((System.Collections.Generic.Dictionary<uint,ClientDataModel.BuffCell>)_this).Clear();
        return null;
    }
    /// <summary>
    /// Collection of T Clear runs ClearItems. If the runtime object is a subclass such as
    /// ObservableCollection, its override runs, so change notifications still fire.
    /// </summary>
    private static object _T2563(object _this, object[] param)
    {
        ((System.Collections.ObjectModel.Collection<ClientDataModel.BuffCell>)_this).Clear();
        return null;
    }
    private static object _T2564(object _this, object[] param)
    {
        return ((ClientDataModel.BuffCell)_this).BuffId;
    }
    private static object _T2565(object _this, object[] param)
    {
        return ((DataTable.BuffRecord)_this).DieDisappear;
    }
    /// <summary>
    /// Counts a List of uint. The cast fails for a list of any other element type, including int.
    /// </summary>
    private static object _T2566(object _this, object[] param)
    {
        return ((System.Collections.Generic.List<uint>)_this).Count;
    }
    private static object _T2567(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffInfoName=(string)param[0];
        return null;
    }
    private static object _T2568(object _this, object[] param)
    {
        return ((ClientDataModel.BuffCell)_this).BuffLevel;
    }
    private static object _T2569(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffLevel=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads the buff description from the table record. BuffInfoDesc then receives it as a string.
    /// </summary>
    private static object _T2570(object _this, object[] param)
    {
        return ((DataTable.BuffRecord)_this).Desc;
    }
    private static object _T2571(object _this, object[] param)
    {
        ((ClientDataModel.BuffListDataModel)_this).BuffInfoDesc=(string)param[0];
        return null;
    }
    /// <summary>
    /// Returns the medal item data. BaseItemId and Exdata are read from it, and BaseItemId can be
    /// written back.
    /// </summary>
    private static object _T2572(object _this, object[] param)
    {
        return ((ClientDataModel.MedalInfoDataModel)_this).ItemData;
    }
    private static object _T2573(object _this, object[] param)
    {
        return ((ClientDataModel.MedalItemDataModel)_this).BaseItemId;
    }
    private static object _T2574(object _this, object[] param)
    {
        return ((ClientDataModel.MedalInfoDataModel)_this).ItemPropUI;
    }
    /// <summary>
    /// Clears the attribute collection in place. New MedalItemAttrDataModal entries receive their
    /// AttrName and AttrValue through the setters below.
    /// </summary>
    private static object _T2575(object _this, object[] param)
    {
        ((System.Collections.ObjectModel.Collection<ClientDataModel.MedalItemAttrDataModal>)_this).Clear();
        return null;
    }
    private static object _T2576(object _this, object[] param)
    {
        ((ClientDataModel.MedalInfoDataModel)_this).SaleMoney=(string)param[0];
        return null;
    }
    /// <summary>
    /// This is static, so _this is ignored. param[0] must be a boxed int, and the lookup result,
    /// null included, is returned unchanged.
    /// </summary>
    private static object _T2577(object _this, object[] param)
    {
        return DataTable.Table.GetMedal((int)param[0]);
    }
    private static object _T2578(object _this, object[] param)
    {
        ((ClientDataModel.MedalInfoDataModel)_this).MedalId=(int)param[0];
        return null;
    }
    private static object _T2579(object _this, object[] param)
    {
        ((ClientDataModel.MedalItemAttrDataModal)_this).AttrName=(string)param[0];
        return null;
    }
    private static object _T2580(object _this, object[] param)
    {
        return ((ClientDataModel.MedalItemDataModel)_this).Exdata;
    }
    private static object _T2581(object _this, object[] param)
    {
        ((ClientDataModel.MedalItemAttrDataModal)_this).AttrValue=(string)param[0];
        return null;
    }
    private static object _T2582(object _this, object[] param)
    {
        ((ClientDataModel.MedalItemDataModel)_this).BaseItemId=(int)param[0];
        return null;
    }
    /// <summary>
    /// MedalType is read from the record, but the model's MedalType setter takes a string. Any
    /// other value has to be converted to text before it is stored.
    /// </summary>
    private static object _T2583(object _this, object[] param)
    {
        return ((DataTable.MedalRecord)_this).MedalType;
    }
    private static object _T2584(object _this, object[] param)
    {
        ((ClientDataModel.MedalInfoDataModel)_this).MedalType=(string)param[0];
        return null;
    }
    private static object _T2585(object _this, object[] param)
    {
        return ((DataTable.MedalRecord)_this).LevelUpExp;
    }
    /// <summary>
    /// MaxExp is an int on the model, while TotalExp is a string. Any progress text is built by the
    /// caller.
    /// </summary>
    private static object _T2586(object _this, object[] param)
    {
        ((ClientDataModel.MedalInfoDataModel)_this).MaxExp=(int)param[0];
        return null;
    }
    private static object _T2587(object _this, object[] param)
    {
        return ((ClientDataModel.MedalInfoDataModel)_this).MaxExp;
    }
    private static object _T2588(object _this, object[] param)
    {
        ((ClientDataModel.MedalInfoDataModel)_this).TotalExp=(string)param[0];
        return null;
    }
    private static object _T2589(object _this, object[] param)
    {
        return ((EventSystem.MessageBoxClick)_this).Type;
    }
    /// <summary>
    /// Returns the stored cancel delegate, or null if none was set. Invoking it is left to the
    /// caller.
    /// </summary>
    private static object _T2590(object _this, object[] param)
    {
        return ((ClientDataModel.MessageBoxDataModel)_this).CacelAction;
    }
    private static object _T2591(object _this, object[] param)
    {
        return ((ClientDataModel.MessageBoxDataModel)_this).OkAction;
    }
    private static object _T2592(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).BoxType=(int)param[0];
        return null;
    }
    private static object _T2593(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).Info=(string)param[0];
        return null;
    }
    private static object _T2594(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).Title=(string)param[0];
        return null;
    }
    /// <summary>
    /// The cast needs exactly System.Action. A delegate of another type with the same empty
    /// signature throws InvalidCastException, while null is stored as null.
    /// </summary>
    private static object _T2595(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).OkAction=(System.Action)param[0];
        return null;
    }
    private static object _T2596(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).CacelAction=(System.Action)param[0];
        return null;
    }
    private static object _T2597(object _this, object[] param)
    {
        ((ClientDataModel.MessageBoxDataModel)_this).Depth=(int)param[0];
        return null;
    }
    /// <summary>
    /// Counts a Queue whose items are object arrays. This is the only queue read in this class.
    /// </summary>
    private static object _T2598(object _this, object[] param)
    {
        return ((System.Collections.Generic.Queue<object[]>)_this).Count;
    }
    private static object _T2599(object _this, object[] param)
    {
        return ((ClientDataModel.OffLineExpDataModel)_this).LastTime;
    }
    /// <summary>
    /// LastTime is a long. A boxed int such as 0 fails to unbox and has to be boxed as 0L.
    /// </summary>
    private static object _T2600(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).LastTime=(long)param[0];
        return null;
    }
    private static object _T2601(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).IsExerciseing=(bool)param[0];
        return null;
    }
    /// <summary>
    /// EnterGameLastTime is also unboxed as a long, so the same boxed-int failure applies.
    /// </summary>
    private static object _T2602(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).EnterGameLastTime=(long)param[0];
        return null;
    }
    /// <summary>
    /// Reads LeaveExpBase from a level record. The offline Exp, Gold and Gem values are stored as
    /// ints by their setters.
    /// </summary>
    private static object _T2603(object _this, object[] param)
    {
        return ((DataTable.LevelDataRecord)_this).LeaveExpBase;
    }
    /// <summary>
    /// Muse4Reward and Muse2Reward are read from a VIPRecord, each through its own method.
    /// </summary>
    private static object _T2604(object _this, object[] param)
    {
        return ((DataTable.VIPRecord)_this).Muse4Reward;
    }
    private static object _T2605(object _this, object[] param)
    {
        return ((ClientDataModel.OffLineExpDataModel)_this).Gem;
    }
    private static object _T2606(object _this, object[] param)
    {
        return ((DataTable.VIPRecord)_this).Muse2Reward;
    }
    private static object _T2607(object _this, object[] param)
    {
        return ((ClientDataModel.OffLineExpDataModel)_this).Gold;
    }
    private static object _T2608(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).Exp=(int)param[0];
        return null;
    }
    private static object _T2609(object _this, object[] param)
    {
        return ((ClientDataModel.OffLineExpDataModel)_this).Exp;
    }
    /// <summary>
    /// ExercisesTime is a float, and ExercisesiString holds its text form. Nothing here derives one
    /// from the other.
    /// </summary>
    private static object _T2610(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).ExercisesTime=(float)param[0];
        return null;
    }
    private static object _T2611(object _this, object[] param)
    {
        return ((ClientDataModel.OffLineExpDataModel)_this).ExercisesTime;
    }
    private static object _T2612(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).ExercisesiString=(string)param[0];
        return null;
    }
    private static object _T2613(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).Gold=(int)param[0];
        return null;
    }
    /// <summary>
    /// This sets OffLine on the NoticeDataModel, not on the offline experience model.
    /// </summary>
    private static object _T2614(object _this, object[] param)
    {
        ((ClientDataModel.NoticeDataModel)_this).OffLine=(bool)param[0];
        return null;
    }
    private static object _T2615(object _this, object[] param)
    {
        ((ClientDataModel.OffLineExpDataModel)_this).Gem=(int)param[0];
        return null;
    }
    /// <summary>
    /// This is static, so _this is ignored. It looks up an OperationListRecord by a boxed int id.
    /// </summary>
    private static object _T2616(object _this, object[] param)
    {
        return DataTable.Table.GetOperationList((int)param[0]);
    }
    /// <summary>
    /// Each OperationListRecord field has a matching int setter on OperationListDataModel: Speek,
    /// Attribute, AddFriend, AddEnemy, AddShield, DelFriend, DelEnemy, DelShield, InviteTeam,
    /// ApplyTeam, UpLeader, KickTeam, LeaveTeam and JoinUnion. Copying a record takes one getter
    /// and one setter per field.
    /// </summary>
    private static object _T2617(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).Speek;
    }
    private static object _T2618(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).Speek=(int)param[0];
        return null;
    }
    private static object _T2619(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).Attribute;
    }
    private static object _T2620(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).Attribute=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads FriendOpenFlag from the NoticeDataModel. The friend entries that follow are copied
    /// separately.
    /// </summary>
    private static object _T2621(object _this, object[] param)
    {
        return ((ClientDataModel.NoticeDataModel)_this).FriendOpenFlag;
    }
    private static object _T2622(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).AddFriend;
    }
    private static object _T2623(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).AddFriend=(int)param[0];
        return null;
    }
    private static object _T2624(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).AddEnemy;
    }
    private static object _T2625(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).AddEnemy=(int)param[0];
        return null;
    }
    private static object _T2626(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).AddShield;
    }
    private static object _T2627(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).AddShield=(int)param[0];
        return null;
    }
    private static object _T2628(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).DelFriend;
    }
    private static object _T2629(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).DelFriend=(int)param[0];
        return null;
    }
    private static object _T2630(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).DelEnemy;
    }
    private static object _T2631(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).DelEnemy=(int)param[0];
        return null;
    }
    private static object _T2632(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).DelShield;
    }
    private static object _T2633(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).DelShield=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads TeamOpenFlag. The team operation entries that follow are copied in the same
    /// getter-then-setter pattern.
    /// </summary>
    private static object _T2634(object _this, object[] param)
    {
        return ((ClientDataModel.NoticeDataModel)_this).TeamOpenFlag;
    }
    private static object _T2635(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).InviteTeam;
    }
    private static object _T2636(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).InviteTeam=(int)param[0];
        return null;
    }
    private static object _T2637(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).ApplyTeam;
    }
    private static object _T2638(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).ApplyTeam=(int)param[0];
        return null;
    }
    private static object _T2639(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).UpLeader;
    }
    private static object _T2640(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).UpLeader=(int)param[0];
        return null;
    }
    private static object _T2641(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).KickTeam;
    }
    private static object _T2642(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).KickTeam=(int)param[0];
        return null;
    }
    private static object _T2643(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).LeaveTeam;
    }
    private static object _T2644(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).LeaveTeam=(int)param[0];
        return null;
    }
    /// <summary>
    /// Reads UnionOpenFlag, the last of the three open flags.
    /// </summary>
    private static object _T2645(object _this, object[] param)
    {
        return ((ClientDataModel.NoticeDataModel)_this).UnionOpenFlag;
    }
    private static object _T2646(object _this, object[] param)
    {
        return ((DataTable.OperationListRecord)_this).JoinUnion;
    }
    /// <summary>
    /// JoinUnion takes a boxed int like the other operation setters. A value read from the record
    /// needs to be boxed as int to pass the unbox.
    /// </summary>
    private static object _T2647(object _this, object[] param)
    {
        ((ClientDataModel.OperationListDataModel)_this).JoinUnion=(int)param[0];
        return null;
    }
}
