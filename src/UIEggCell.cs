/*
 * Egg list cell whose toggle reports its own list index through UIEvent_HatchingHouseCheck, with
 * the first argument 0 and true.
 */
using System;
using UnityEngine;
using EventSystem;
using Debugger;

public class UIEggCell : WindowBase
{
    

    void Start()
    {
        try
        {

        }
        catch (Exception ex)
        {
            Logger.Error(ex.ToString());
        }
    }

    void OnEnable()
    {
        try
        {

        }
        catch (Exception ex)
        {
            Logger.Error(ex.ToString());
        }
    }

    public void OnToggle()
    {
        // The same object must carry a ListItemLogic to supply the index.
        ListItemLogic listLogic = gameObject.GetComponent<ListItemLogic>();

        EventDispatcher.Instance.DispatchEvent( new UIEvent_HatchingHouseCheck(0, listLogic.Index, true));
    }
}
