/*
 * Windows are named by UIConfig. UIManager, created on first use of Instance, listens for show and
 * close events. A show loads the prefab "UI/<name>.prefab" the first time, parents it under
 * UIRoot, caches it, refreshes the window's controller with the event's arguments and activates
 * it; a close only deactivates it. UIRoot must be set before the first show, and the argument
 * classes carry the BuildingData and, for composing, a tab.
 */
using System.Collections.Generic;
using DataContract;
using EventSystem;
using UnityEngine;

public enum UIConfig
{
    CityUI,
    AreanaUI,
    ShareFrame,
    HatchingHouse,
    PetFrameUI,
    FarmUI,
    ComposeUI,
    WishingUI,
    AstrologyUI,
    SailingUI,
    SmithyUI,
    TradingUI,
    BattleUI,
}

public class WindowBase : MonoBehaviour
{
}

/// <summary>What a window is opened with.</summary>
public class UIInitArguments
{
    public BuildingData BuildingData;
}

public class UIHatchingHouseArguments : UIInitArguments
{
}

public class FarmArguments : UIInitArguments
{
}

public class ArenaArguments : UIInitArguments
{
}

public class ComposeArguments : UIInitArguments
{
    public int Tab;
}

public class WishingArguments : UIInitArguments
{
}

public class AstrologyArguments : UIInitArguments
{
}

public class SailingArguments : UIInitArguments
{
}

public class SmithyFrameArguments : UIInitArguments
{
}

public class TradingArguments : UIInitArguments
{
}

public class BattleArguments : UIInitArguments
{
}

public interface IControllerBase
{
    object GetDataModel(string name);
    void RefreshData(UIInitArguments data);
}

public static class ResourceManager
{
    public static T PrepareResourceSync<T>(string path) where T : Object
    {
        return Resources.Load<T>(path);
    }
}

/// <summary>
/// Holds the windows' controllers and opens and closes the windows on Show_UI_Event and
/// Close_UI_Event. Each window is made once from its prefab, under UIRoot.
/// </summary>
public class UIManager
{
    public static UIManager Instance { get; } = new UIManager();

    /// <summary>The UI root the host creates, with the UICamera.</summary>
    public Transform UIRoot;
    public readonly Dictionary<UIConfig, GameObject> Windows = new Dictionary<UIConfig, GameObject>();
    private readonly Dictionary<UIConfig, IControllerBase> mControllers = new Dictionary<UIConfig, IControllerBase>();

    private UIManager()
    {
        // Only these four configs have controllers; others get null from GetController and open
        // without a refresh.
        mControllers.Add(UIConfig.CityUI, new CityController());
        mControllers.Add(UIConfig.AreanaUI, new ArenaController());
        mControllers.Add(UIConfig.ShareFrame, new ShareFrameController());
        mControllers.Add(UIConfig.HatchingHouse, new HatchingHouseController());
        EventDispatcher.Instance.AddEventListener(Show_UI_Event.EVENT_TYPE, OnShowUI);
        EventDispatcher.Instance.AddEventListener(Close_UI_Event.EVENT_TYPE, OnCloseUI);
    }

    public IControllerBase GetController(UIConfig config)
    {
        IControllerBase controller;
        mControllers.TryGetValue(config, out controller);
        return controller;
    }

    void OnShowUI(IEvent ievent)
    {
        Show_UI_Event evt = (Show_UI_Event)ievent;
        GameObject window;
        if (!Windows.TryGetValue(evt.Config, out window))
        {
            // The enum name builds the path, so CityUI loads "UI/CityUI.prefab"; renaming a member
            // changes which prefab loads.
            window = (GameObject)Object.Instantiate(ResourceManager.PrepareResourceSync<GameObject>("UI/" + evt.Config + ".prefab"));
            window.transform.parent = UIRoot;
            Windows.Add(evt.Config, window);
        }
        IControllerBase controller = GetController(evt.Config);
        if (controller != null)
            controller.RefreshData(evt.Args);
        window.SetActive(true);
    }

    void OnCloseUI(IEvent ievent)
    {
        GameObject window;
        // Closing a window that was never shown finds nothing and does nothing; a closed window
        // stays cached for the next show.
        if (Windows.TryGetValue(((Close_UI_Event)ievent).Config, out window))
            window.SetActive(false);
    }
}
