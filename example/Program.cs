/*
 * Runs one scripted session against the UI layer and prints a line after each step. Main calls
 * Prefabs.Setup first, since every later step reads the windows, the building list or the
 * controllers that set-up makes available. It then opens the city window through the event
 * dispatcher, works through the city's buttons, passes to Hatch for the hatching house window,
 * closes the city and ends with FastCalls. The hatching house is looked up only after CreatePet,
 * and each window is read from UIManager.Instance.Windows only after it has been shown.
 */
using System;
using System.Collections.Generic;
using ClientDataModel;
using EventSystem;
using UnityEngine;

/// <summary>
/// The start: does the host's part, then drives the city window, the hatching house and the
/// fast-call table as the game would, printing one line a step.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Prefabs.Setup();
        // The model object is kept here and read again after each step below.
        var cityModel = (CityDataModel)UIManager.Instance.GetController(UIConfig.CityUI).GetDataModel(string.Empty);

        // The city window is opened with null arguments.
        EventDispatcher.Instance.DispatchEvent(new Show_UI_Event(UIConfig.CityUI, null));
        Host.Frame();
        GameObject window = UIManager.Instance.Windows[UIConfig.CityUI];
        UICity city = window.GetComponent<UICity>();
        Console.WriteLine("open city: active={0} bound={1} multitouch={2}", window.activeSelf, city.BindRoot.Sources.Count, UIManager.Instance.UIRoot.GetComponentInChildren<UICamera>().allowMultiTouch);

        // Indexes the buildings by enum value, which relies on their having been created in the
        // order Login added them, one per BuildingType.
        UIBuilding composite = city.GetComponentsInChildren<UIBuilding>()[(int)BuildingType.CompositeHouse];
        city.UICenter.CenterOn(composite.transform);
        Host.Frame(120);
        Console.WriteLine("centre area {0}: selected building {1} area {2}, map at {3}", composite.AreaId, cityModel.CurrentSelect.BuildingId, cityModel.CurrentSelect.ArearId, city.ScrollViewMap.transform.localPosition);

        city.OpenCityBuildingUI();
        GameObject compose = UIManager.Instance.Windows[UIConfig.ComposeUI];
        Console.WriteLine("open its window: {0} active={1}, flag 528={2} 527={3}", compose.name, compose.activeSelf, PlayerDataManager.Instance.GetFlag(528), PlayerDataManager.Instance.GetFlag(527));
        EventDispatcher.Instance.DispatchEvent(new Close_UI_Event(UIConfig.ComposeUI, true));

        city.OnBuildingIconClick();
        Host.Frame(120);
        Console.WriteLine("focus the upgrading building: map at {0}, selected area {1}", city.ScrollViewMap.transform.localPosition, cityModel.CurrentSelect.ArearId);
        city.OnUnSelectBuildingIcon();
        // Prints "cleared" when CurrentSelect is null, which CityController sets on
        // UIEvent_CityOnUnSelectBuilding.
        Console.WriteLine("unselect: selection {0}", cityModel.CurrentSelect == null ? "cleared" : "kept");

        city.OnGotoCityBtnClick();
        Console.WriteLine("enter city: in city={0}", CityManager.Instance.IsInCityScene());

        city.CreatePet();
        Hatch();

        city.OnCloseBtnClick();
        Console.WriteLine("close: city active={0} multitouch={1}", window.activeSelf, UIManager.Instance.UIRoot.GetComponentInChildren<UICamera>().allowMultiTouch);

        FastCalls();
    }

    /// <summary>
    /// Drives the hatching house cells and egg cells and prints the model after each action; both
    /// arrays follow the order in which Prefabs created the objects, so indexes 0 to 2 are the
    /// slots and 0 to 1 are the eggs.
    /// </summary>
    static void Hatch()
    {
        GameObject house = UIManager.Instance.Windows[UIConfig.HatchingHouse];
        Console.WriteLine("create pet: {0} active={1}", house.name, house.activeSelf);
        var model = (HatchingHouseDataModel)UIManager.Instance.GetController(UIConfig.HatchingHouse).GetDataModel(string.Empty);
        UIHatchingCell[] cells = house.GetComponentsInChildren<UIHatchingCell>();
        UIEggCell[] eggs = house.GetComponentsInChildren<UIEggCell>();

        cells[1].OnClickAddEgg();
        Host.Frame(30);
        var open = new List<string>();
        foreach (UIHatchingCell cell in cells)
            open.Add(cell.EggAnimation.gameObject.activeSelf ? "open" : "closed");
        Console.WriteLine("add egg on slot 1: slots {0}; slot {1}, egg list shown={2}", string.Join("/", open), model.SelectIndex, model.ShowEggList);

        eggs[0].OnToggle();
        Console.WriteLine("toggle egg 0: checked egg {0}", model.CheckedEgg);
        cells[1].OnClickHatching();
        Console.WriteLine("hatch on slot 1: egg list shown={0}", model.ShowEggList);
        cells[1].OnClick();
        Host.Frame(30);
        Console.WriteLine("click away: slot {0}, slot 1 {1}", model.SelectIndex, cells[1].EggAnimation.gameObject.activeSelf ? "open" : "closed");
        cells[1].CloseEggList();
        Console.WriteLine("close egg list: slot {0}, egg list shown={1}", model.SelectIndex, model.ShowEggList);
    }

    static void FastCalls()
    {
        var device = new DeviceInfoDataModel();
        // The inner call's result becomes the only argument of the outer call, which targets the
        // device model; the device's battery field is printed afterwards.
        FastCallInit.Call(2450, device, new[] { FastCallInit.Call(2449, null, null) });
        Console.WriteLine("fast call 2449 -> 2450: battery {0}", device.BatteryProgress);

        object medal = FastCallInit.Call(2577, null, new object[] { 1 });
        // The object returned for argument 1 becomes the target of the second call, whose result
        // is printed.
        Console.WriteLine("fast call 2577, 2585: medal 1 levels up at {0} exp", FastCallInit.Call(2585, medal, null));

        var hero = new GameObject("Hero").AddComponent<ObjCharacter>();
        hero.transform.position = new Vector3(40f, 0f, 80f);
        // The character is placed in the object pool under key 7 before the radar calls run.
        ObjManager.Instance.ObjPool[7] = hero;
        var radar = new RadarMapDataModel();
        // The inner call, made with the radar model as its target, yields the first argument of
        // the outer call on ObjManager.Instance, with 0.5 as the second; the print then reads the
        // first radar entry, so these calls must have added one.
        FastCallInit.Call(2487, ObjManager.Instance, new object[] { FastCallInit.Call(2485, radar, null), 0.5f });
        Console.WriteLine("fast call 2485, 2487: radar entry at {0}", radar.CharaModels[0].Loc);
    }
}
