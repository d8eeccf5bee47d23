/*
 * Process-wide singletons hold the client's state and wrap server calls. Managers send named
 * requests through NetManager and change their local state only when the answer code is 0, so a
 * failed request leaves the city flag and the flag set as they were. PlayerDataManager also flies
 * an item icon under UIManager's root. GameUtils and Scene turn times, values and scene records
 * into display strings and 0/1 ints.
 */
using System;
using System.Collections.Generic;
using ClientDataModel;
using DataContract;
using DataTable;
using UnityEngine;

/// <summary>The game's connection to its server.</summary>
public class NetManager : MintyNetLib.ClientAgentBase
{
    public static NetManager Instance { get; } = new NetManager();
}

public class CityManager
{
    public static CityManager Instance { get; } = new CityManager();

    /// <summary>The player's buildings, as the server sends them at login.</summary>
    public List<BuildingData> BuildingDataList = new List<BuildingData>();
    private bool mIsInCityScene;

    public bool IsInCityScene()
    {
        return mIsInCityScene;
    }

    public BuildingData GetBuildingByAreaId(int areaId)
    {
        // Find gives the first building with that area id, or null when the list has none.
        return BuildingDataList.Find(b => b.AreaId == areaId);
    }

    public void EnterCity()
    {
        // The flag flips only on answer 0; any other code leaves it as the client last recorded
        // it.
        if (NetManager.Instance.Request("EnterCity") == 0)
            mIsInCityScene = true;
    }

    public void LeaveCity()
    {
        if (NetManager.Instance.Request("LeaveCity") == 0)
            mIsInCityScene = false;
    }

    public void OperatePet(int petId, PetOperationType type, int param)
    {
        NetManager.Instance.Request("OperatePet", petId, type, param);
    }
}

public class PlayerDataManager
{
    public static PlayerDataManager Instance { get; } = new PlayerDataManager();

    public PlayerDataModel PlayerDataModel = new PlayerDataModel();
    public SelectTargetDataModel SelectTargetData = new SelectTargetDataModel();
    private readonly HashSet<int> mFlags = new HashSet<int>();

    public bool GetFlag(int id)
    {
        return mFlags.Contains(id);
    }

    /// <summary>Asks the server to set the first flags and clear the second; on success does the same here.</summary>
    public void SetFlagNet(Int32Array trueIds, Int32Array falseIds)
    {
        // Ids go to the server comma-joined, e.g. {3,5} as "3,5"; a non-zero answer returns before
        // the local set changes.
        if (NetManager.Instance.Request("SetFlag", string.Join(",", trueIds.Items), string.Join(",", falseIds.Items)) != 0)
            return;
        // Union runs before ExceptWith, so an id in both lists ends cleared: true {3,5} and false
        // {5} leave 3 set and 5 not.
        mFlags.UnionWith(trueIds.Items);
        mFlags.ExceptWith(falseIds.Items);
    }

    /// <summary>Flies the icon from one place to the other under the UI root over the seconds, then destroys it.</summary>
    public void PlayFlyItem(GameObject icon, Transform from, Transform to, int itemId, int count, Vector3 fromOffset, float seconds, Vector3 toOffset)
    {
        Transform root = UIManager.Instance.UIRoot;
        // The icon is reparented under the root so the tween's local positions are in root space,
        // and both endpoints are converted with InverseTransformPoint to match.
        icon.transform.parent = root;
        TweenPosition tween = icon.AddComponent<TweenPosition>();
        tween.from = root.InverseTransformPoint(from.position + fromOffset);
        tween.to = root.InverseTransformPoint(to.position + toOffset);
        tween.duration = seconds;
        tween.SetOnFinished(() => UnityEngine.Object.Destroy(icon));
        // Sampling at 0 before activation places the icon at the start, so it never shows for a
        // frame where it was before.
        tween.Sample(0f, false);
        icon.SetActive(true);
        tween.PlayForward();
    }

    public void ResetSelectTarget()
    {
        SelectTargetData.CharacterBase = new CharacterBaseDataModel();
    }
}

public class GuideManager
{
    public static GuideManager Instance { get; } = new GuideManager();

    /// <summary>The guide step running, -1 for none.</summary>
    public int CurrentStep = -1;

    public bool IsGuiding()
    {
        return CurrentStep != -1;
    }
}

public class Game
{
    public static Game Instance { get; } = new Game();

    public DateTime ServerTime
    {
        get { return DateTime.Now; }
    }
}

public static class GameUtils
{
    /// <summary>The time left until t as hh:mm:ss.</summary>
    public static string GetTimeDiffString(DateTime t)
    {
        TimeSpan left = t - Game.Instance.ServerTime;
        // Whole hours are not wrapped at 24: 26 h 5 min 3 s left gives "26:05:03".
        return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)left.TotalHours, left.Minutes, left.Seconds);
    }

    public static string GetDictionaryText(int id)
    {
        return Table.GetDictionary(id).Desc;
    }

    public static void OnQuickRepair()
    {
        NetManager.Instance.Request("QuickRepair");
    }

    /// <summary>Up to 99999 as it is; above, whole ten-thousands followed by 万.</summary>
    public static string GetBigValueStr(int value)
    {
        // Integer division truncates: 123456 gives "12万", and 100000 gives "10万".
        return value <= 99999 ? value.ToString() : value / 10000 + "万";
    }
}

public static class PlatformHelper
{
    public static int GetNetworkState()
    {
        return (int)Application.internetReachability;
    }

    public static float GetBatteryLevel()
    {
        return SystemInfo.batteryLevel;
    }
}

public static class Scene
{
    public static int IsDungeon(SceneRecord record)
    {
        // Returns 1 for any non-zero scene type and 0 otherwise, as an int rather than a bool.
        return record.Type != 0 ? 1 : 0;
    }

    public static int IsInFuben(SceneRecord record)
    {
        return record.FubenId != -1 ? 1 : 0;
    }
}
