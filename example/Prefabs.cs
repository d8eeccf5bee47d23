/*
 * Builds, once per run, what the windows need before they can be shown: the building list, a UI
 * root holding a camera, and the city and hatching house windows, which it stores in Host.Assets
 * under their prefab paths. Setup drives the work, and Login must fill CityManager's building list
 * before City runs, because City lays out one building object per entry of that list. Each window
 * is assembled from empty GameObjects through Child, which places every object relative to its
 * parent, and each window root starts inactive. Private fields that the window scripts do not
 * expose are filled by reflection through Set.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ClientDataModel;
using DataContract;
using UnityEngine;

/// <summary>
/// The host's part: the UI root with its camera, the window prefabs that the editor would hold,
/// and the buildings the server sends at login.
/// </summary>
public static class Prefabs
{
    /// <summary>
    /// True once Setup has begun; any later call to Setup then returns without doing anything.
    /// </summary>
    private static bool mReady;

    public static void Setup()
    {
        if (mReady)
            return;
        // Raised before any work is done, so a Setup that throws part way through is not run again
        // by a second call.
        mReady = true;
        // Must come before City below, which creates one building object per entry that Login puts
        // in the list; run afterwards, the map grid would be left empty.
        Login();
        var root = new GameObject("UI Root");
        Child(root, "Camera").AddComponent<UICamera>();
        UIManager.Instance.UIRoot = root.transform;
        Host.Assets["UI/CityUI.prefab"] = City();
        Host.Assets["UI/HatchingHouse.prefab"] = HatchingHouse();
    }

    /// <summary>One building of each type, area 1 upward; area 3 is upgrading.</summary>
    public static void Login()
    {
        // Cleared first so that a repeated Login replaces the list rather than adding a second
        // building of each type.
        CityManager.Instance.BuildingDataList.Clear();
        foreach (BuildingType type in Enum.GetValues(typeof(BuildingType)))
        {
            // Area and type id both follow the enum's numeric value: a value of 2 gives area 3 and
            // type id 102, and, being area 3, the Upgrading state; every other area gets Normal.
            int area = (int)type + 1;
            CityManager.Instance.BuildingDataList.Add(new BuildingData { AreaId = area, TypeId = 100 + (int)type, State = (int)(area == 3 ? BuildStateType.Upgrading : BuildStateType.Normal) });
        }
    }

    static GameObject City()
    {
        GameObject window = Root("CityUI");
        UICity city = window.AddComponent<UICity>();
        city.BindRoot = window.AddComponent<BindDataRoot>();

        GameObject map = Child(window, "Map", 0f, 40f);
        city.ScrollViewMap = map.AddComponent<UIPanel>();
        city.ScrollViewMap.clipping = UIDrawCall.Clipping.SoftClip;
        map.AddComponent<UIScrollView>();
        city.MapDrag = Child(map, "Drag").AddComponent<UIDragScrollView>();
        GameObject grid = Child(map, "Grid");
        city.UICenter = grid.AddComponent<UICenterOnChild>();
        foreach (BuildingData data in CityManager.Instance.BuildingDataList)
        {
            // Buildings are spread by area: x is (area − 6) × 300, and y is 100 for odd areas and
            // 0 for even ones, so area 1 sits at (−1500, 100), area 2 at (−1200, 0) and area 6 at
            // (0, 0).
            GameObject go = Child(grid, "Building" + data.AreaId, (data.AreaId - 6) * 300f, data.AreaId % 2 * 100f);
            UIBuilding building = go.AddComponent<UIBuilding>();
            building.AreaId = data.AreaId;
            building.BuildingIcon = Child(go, "Icon", 0f, 20f);
            building.NoticeStatus = Child(go, "Notice", 0f, 60f);
            // The list item carries the building's type id as BuildingId, together with its area,
            // the same pair CityController stores when that building is selected.
            go.AddComponent<ListItemLogic>().Item = new BuildingInfoDataModel { BuildingId = data.TypeId, ArearId = data.AreaId };
        }

        GameObject petList = Child(window, "PetList");
        petList.AddComponent<UIPanel>();
        city.ScrollViewPetList = petList.AddComponent<UIScrollView>();
        // A drag amount of (0, 1) lets the pet list scroll on the vertical axis only.
        city.ScrollViewPetList.dragAmount = new Vector2(0f, 1f);

        TweenAlpha mask = Child(window, "Mask").AddComponent<TweenAlpha>();
        mask.to = 0.6f;
        TweenPosition board = Child(window, "Board").AddComponent<TweenPosition>();
        board.from = new Vector3(0f, -500f, 0f);
        board.to = new Vector3(0f, -300f, 0f);
        city.RefreshTween = Child(window, "Refresh").AddComponent<TweenAlpha>();
        city.RefreshTween.from = 1f;
        city.RefreshTween.to = 0.3f;
        // All three tweens share a duration of 0.3: the mask fades to 0.6, the board moves from y
        // −500 to −300, and the refresh marker fades from 1 to 0.3.
        foreach (UITweener tween in new UITweener[] { mask, board, city.RefreshTween })
            tween.duration = 0.3f;
        // UICity keeps these two tweens in private fields, so they are assigned by reflection, as
        // the editor would assign them.
        Set(city, "MaskTween", mask);
        Set(city, "PositionTween", board);

        GameObject cd = Child(window, "AreanCd");
        city.AreanCd = cd.AddComponent<UILabel>();
        TimerLogic timer = cd.AddComponent<TimerLogic>();
        // The countdown targets one hour after the moment the prefab is built, not after the
        // window is opened; its text is formatted by the city window's own method.
        timer.TargetTime = DateTime.Now.AddHours(1);
        timer.OnFormat = city.OnFormatAreanCd;

        city.LevelupEffect = Child(window, "LevelupEffect");
        Child(city.LevelupEffect, "Particles").AddComponent<ParticleSystem>();
        city.ExpFlyObj = Child(window, "ExpFly");
        city.HomeObj = Child(window, "Home", -500f, 300f);
        city.WoodObj = Child(window, "Wood", -300f, 300f);
        city.TieObj = Child(window, "Tie", -100f, 300f);
        city.GuideFlagPosList.Add(new UICity.GuideFlagPos { Flag = 100, FalseFlag = 101, Pos = new Vector2(-200f, 50f) });
        return window;
    }

    /// <summary>Three hatching slots and two eggs.</summary>
    static GameObject HatchingHouse()
    {
        GameObject window = Root("HatchingHouse");
        for (int i = 0; i < 3; i++)
        {
            // Slots sit 200 apart on x, at 0, 200 and 400, and each gets a list index equal to its
            // position.
            GameObject slot = Child(window, "Slot" + i, i * 200f, 0f);
            UIHatchingCell cell = slot.AddComponent<UIHatchingCell>();
            cell.ItemLogic = slot.AddComponent<ListItemLogic>();
            cell.ItemLogic.Index = i;
            cell.Bkg = Child(slot, "Bkg").AddComponent<UISprite>();
            GameObject eggs = Child(slot, "EggAnimation");
            // The egg container starts hidden; its two eggs tween outward on opposite sides.
            eggs.SetActive(false);
            cell.EggAnimation = eggs.transform;
            cell.egg1 = Egg(eggs, "Egg1", -1f);
            cell.egg2 = Egg(eggs, "Egg2", 1f);
        }
        for (int i = 0; i < 2; i++)
        {
            // The two egg cells sit below the slots at y −200, with indexes 0 and 1.
            GameObject egg = Child(window, "Egg" + i, i * 100f, -200f);
            egg.AddComponent<UIEggCell>();
            egg.AddComponent<ListItemLogic>().Index = i;
        }
        return window;
    }

    /// <summary>
    /// Adds a position tween to a new child; side −1 moves it from x −20 to −60 and side 1 from 20
    /// to 60, over 0.3.
    /// </summary>
    static TweenPosition Egg(GameObject parent, string name, float side)
    {
        TweenPosition egg = Child(parent, name).AddComponent<TweenPosition>();
        egg.from = new Vector3(side * 20f, 0f, 0f);
        egg.to = new Vector3(side * 60f, 0f, 0f);
        egg.duration = 0.3f;
        return egg;
    }

    /// <summary>
    /// Creates a window root that starts inactive.
    /// </summary>
    static GameObject Root(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    public static GameObject Child(GameObject parent, string name, float x = 0f, float y = 0f)
    {
        var go = new GameObject(name);
        // The parent is set before localPosition, so (x, y, 0) is measured from the parent; Unity
        // keeps an object's world position when its parent changes.
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>Sets a private serialized field, as the editor does.</summary>
    static void Set(object target, string field, object value)
    {
        // GetField returns null when the runtime type has no private instance field of that name,
        // and the call then throws NullReferenceException; a value of the wrong type makes
        // SetValue throw ArgumentException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
