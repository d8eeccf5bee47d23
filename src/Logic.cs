using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Keeps the data sources a window binds while it shows.</summary>
public class BindDataRoot : MonoBehaviour
{
    public readonly List<object> Sources = new List<object>();

    public void SetBindDataSource(object source)
    {
        Sources.Add(source);
    }

    public void RemoveBinding()
    {
        Sources.Clear();
    }
}

/// <summary>A list entry's index and item, set by whatever fills the list.</summary>
public class ListItemLogic : MonoBehaviour
{
    public int Index;
    public object Item;
}

/// <summary>Calls its format callback with its UILabel every frame while enabled.</summary>
public class TimerLogic : MonoBehaviour
{
    public DateTime TargetTime;
    public Action<UILabel> OnFormat;

    void Update()
    {
        if (OnFormat != null)
            OnFormat(GetComponent<UILabel>());
    }
}

/// <summary>A building on the city map.</summary>
public class UIBuilding : MonoBehaviour
{
    public int AreaId;
    public GameObject BuildingIcon;
    public GameObject NoticeStatus;

    public void CenterPos()
    {
        NGUITools.FindInParents<UICity>(gameObject).MoveFocusOn(gameObject, false);
    }
}

public enum BuildingType
{
    BaseCamp,
    Farm,
    ArenaTemple,
    CompositeHouse,
    MercenaryCamp,
    WishingPool,
    DemonCave,
    BraveHarbor,
    BlacksmithShop,
    Exchange,
    WarHall,
}

public enum BuildStateType
{
    Normal,
    SomethingNew,
    Upgrading,
}

public enum PetOperationType
{
    EMPLOY,
    FIRE,
}

[Flags]
public enum PetListFileterType
{
}

public static class PetListFilter
{
    public static PetListFileterType FilterType;
}
