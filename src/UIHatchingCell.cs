/*
 * Hatching slot cell in which each button dispatches an event carrying the slot's list index from
 * ItemLogic. UIEvent_HatchingOperate uses codes 0 to 3 for hatch, cancel, complete and speed up.
 * While enabled, the cell listens for the select-cell event: it plays its egg tweens open when the
 * selected index is its own and closed otherwise. Disabling it removes the listener and snaps the
 * cell back to the closed look, with the background shown and the animation hidden.
 */
using UnityEngine;
using Debugger;
using EventSystem;
using System;

public class UIHatchingCell :MonoBehaviour
{
    public TweenPosition egg1;
    public TweenPosition egg2;
    public Transform EggAnimation;
    public UISprite Bkg;
    public ListItemLogic ItemLogic;

    void OnEnable()
    {
        try
        {
            // Paired with the removal in OnDisable, so each enable adds exactly one handler.
            EventSystem.EventDispatcher.Instance.AddEventListener(EventSystem.UIEvent_OnSelectHatchingCell.EVENT_TYPE, OnSelectEvent);
        }
        catch (Exception ex)
        {
            Logger.Error(ex.ToString());
        }
    }


    void OnDisable()
    {
        try
        {
            EventSystem.EventDispatcher.Instance.RemoveEventListener(EventSystem.UIEvent_OnSelectHatchingCell.EVENT_TYPE, OnSelectEvent);
            // Resets both tweens to their start so the next open begins from closed. The
            // background is restored here directly because no close callback will run.
            egg1.ResetToBeginning();
            egg2.ResetToBeginning();
            EggAnimation.gameObject.SetActive(false);
            Bkg.gameObject.SetActive(true);
        }
        catch (Exception ex)
        {
            Logger.Error(ex.ToString());
        }        
    }
    //孵蛋处："+添加职业"，点击打开孵蛋添加界面
    public void OnClickAddEgg()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_SelectHatchingCell(ItemLogic.Index));
    }

    //孵出指定孵蛋界面"孵出"
    public void OnClickHatching()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_HatchingOperate(0, ItemLogic.Index));
        EventDispatcher.Instance.DispatchEvent( new UIEvent_ShowHatchingEggList(false));
    }

    //孵蛋处：中断
    public void OnClickCancel()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_HatchingOperate(1, ItemLogic.Index));
    }

    //孵蛋处的"完成"
    public void OnClickComplete()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_HatchingOperate(2, ItemLogic.Index));
    }

    //孵蛋处的"加速"
    public void OnClickSpeedUp()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_HatchingOperate(3, ItemLogic.Index));
    }

    // 孵蛋中 列表的关闭按钮
    public void CloseEggList()
    {
        // Closing the list sends three events: open-list with 0, -1 and false, close-all-eggs, and
        // hide-egg-list.
        EventDispatcher.Instance.DispatchEvent( new UIEvent_HatchingHouseOpenList(0, -1, false));
        EventDispatcher.Instance.DispatchEvent( new UIEvent_CloseAllEggEgg());
        EventDispatcher.Instance.DispatchEvent(new UIEvent_ShowHatchingEggList(false));
    }
    public void OnClick()
    {
        EventSystem.EventDispatcher.Instance.DispatchEvent(new EventSystem.UIEvent_SelectHatchingCell(-1));
        EventDispatcher.Instance.DispatchEvent(new UIEvent_ShowHatchingEggList(false));
    }

    void OnSelectEvent(EventSystem.IEvent ievent)
    {
        UIEvent_OnSelectHatchingCell select = ievent as UIEvent_OnSelectHatchingCell;
        if(select == null)
        {
            return;
        }

        // The cell whose index equals select.Idx opens, and every other cell that is listening
        // plays its close animation.
        if (select.Idx == ItemLogic.Index)
        {
            PlayEggOpen();
        }
        else
        {
            PlayEggClose();
        }

    }

    void PlayEggOpen()
    { 
        this.Bkg.gameObject.SetActive(false);
        EggAnimation.gameObject.SetActive(true);
        // Clears the callback that PlayEggClose may have left on egg1. Otherwise finishing the
        // open animation would hide it again.
        egg1.onFinished.Clear();
        egg1.PlayForward();
        egg2.PlayForward();
    }

    void PlayEggClose()
    {
        // Restoring the background and hiding the animation waits until egg1 finishes reversing,
        // so the closing motion stays visible.
        egg1.SetOnFinished( () =>
            {
                this.Bkg.gameObject.SetActive(true);
                EggAnimation.gameObject.SetActive(false);
            });
        egg1.PlayReverse();
        egg2.PlayReverse();
    }

    /// <summary>
    /// Uses the same centering math as UICity.MoveFocusOn, but without the y offset or clamping. A
    /// cell at panel position (0, 250) in a vertical-only view gets target y -250. It returns if no
    /// panel or scroll view is found among the parents.
    /// </summary>
    void CenterMySelf()
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        UIScrollView scrollview = NGUITools.FindInParents<UIScrollView>(gameObject);

        if (null == panel || null == scrollview)
        {
            return;
        }

        Vector3 targetPos = -panel.cachedTransform.InverseTransformPoint(transform.position);
        if (!scrollview.canMoveHorizontally)
            targetPos.x = panel.cachedTransform.localPosition.x;

        if (!scrollview.canMoveVertically)
            targetPos.y = panel.cachedTransform.localPosition.y;

        SpringPanel.Begin(panel.cachedGameObject, targetPos, 6f);        
    }
}
