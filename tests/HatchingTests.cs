/*
 * Drives the hatching house window for the building in area 5 through UIManager and the event
 * dispatcher. It checks how each UIHatchingCell shows open or closed as slots are selected and
 * tweens run over frames. It also checks the server requests the slot buttons send and how the
 * shared data model changes. Each test opens the window and closes it at the end.
 */
using System;
using ClientDataModel;
using EventSystem;
using UnityEngine;
using Xunit;

public class HatchingTests
{
    static HatchingHouseDataModel Model
    {
        // The model is fetched from the controller on every read, so each assertion sees its
        // current state.
        get { return (HatchingHouseDataModel)UIManager.Instance.GetController(UIConfig.HatchingHouse).GetDataModel(string.Empty); }
    }

    static UIHatchingCell[] OpenHouse()
    {
        Prefabs.Setup();
        // Area 5 appears as the second number in every HatchingOperate request below.
        var args = new UIHatchingHouseArguments { BuildingData = CityManager.Instance.GetBuildingByAreaId(5) };
        return Support.Open(UIConfig.HatchingHouse, args).GetComponentsInChildren<UIHatchingCell>();
    }

    static bool Open(UIHatchingCell cell)
    {
        // Open and Closed each need both objects in their state, so a cell in any other mix counts
        // as neither.
        return cell.EggAnimation.gameObject.activeSelf && !cell.Bkg.gameObject.activeSelf;
    }

    static bool Closed(UIHatchingCell cell)
    {
        return !cell.EggAnimation.gameObject.activeSelf && cell.Bkg.gameObject.activeSelf;
    }

    [Fact]
    public void TheSelectedSlotOpensAndTheOthersCloseOnceTheirReverseEnds()
    {
        UIHatchingCell[] cells = OpenHouse();
        EventDispatcher.Instance.DispatchEvent(new UIEvent_SelectHatchingCell(1));
        // The newly selected cell opens at once, before any frame runs.
        Assert.True(Open(cells[1]));
        // Thirty frames let the egg tween reach its end value.
        Host.Frame(30);
        Assert.Equal(cells[1].egg1.to, cells[1].egg1.value);
        Assert.True(Closed(cells[0]));

        EventDispatcher.Instance.DispatchEvent(new UIEvent_SelectHatchingCell(2));
        // The deselected cell stays open until its reverse tween has run.
        Assert.True(Open(cells[1]));
        Host.Frame(30);
        Assert.True(Closed(cells[1]));
        Assert.True(Open(cells[2]));

        // Disabled part-way, a cell comes back closed.
        EventDispatcher.Instance.DispatchEvent(new UIEvent_SelectHatchingCell(0));
        Host.Frame(5);
        // Toggling the object mid-tween must snap it back to closed, with the tween at its start
        // value.
        cells[0].gameObject.SetActive(false);
        cells[0].gameObject.SetActive(true);
        Assert.True(Closed(cells[0]));
        Assert.Equal(cells[0].egg1.from, cells[0].egg1.value);
        Support.Close(UIConfig.HatchingHouse);
    }

    [Fact]
    public void SlotButtonsSelectAndSendTheirOperationForTheSlot()
    {
        UIHatchingCell[] cells = OpenHouse();
        cells[2].OnClickAddEgg();
        Assert.Equal(2, Model.SelectIndex);
        Assert.True(Model.ShowEggList);
        // The egg checked by default is read so the request lines can be checked against it.
        int egg = Model.CheckedEgg;
        var requests = Support.Requests(() =>
        {
            cells[2].OnClickHatching();
            cells[2].OnClickCancel();
            cells[2].OnClickComplete();
            cells[2].OnClickSpeedUp();
        });
        for (int op = 0; op < 4; op++)
            Assert.Equal("server: HatchingOperate " + op + " 5 2 " + egg, requests[op]);
        Assert.Equal(4, requests.Count);
        Assert.False(Model.ShowEggList);
        Support.Close(UIConfig.HatchingHouse);
    }

    [Fact]
    public void CloseEggListAndClickAwayDeselectEverySlot()
    {
        UIHatchingCell[] cells = OpenHouse();
        // Both ways of deselecting go through the same open-then-deselect steps.
        foreach (Action<UIHatchingCell> deselect in new Action<UIHatchingCell>[] { c => c.CloseEggList(), c => c.OnClick() })
        {
            cells[1].OnClickAddEgg();
            // The cell is allowed to finish opening before it is deselected.
            Host.Frame(30);
            deselect(cells[1]);
            Assert.Equal(-1, Model.SelectIndex);
            Assert.False(Model.ShowEggList);
            // These frames let the reverse tween finish so the cell reads as closed.
            Host.Frame(30);
            Assert.True(Closed(cells[1]));
        }
        Support.Close(UIConfig.HatchingHouse);
    }

    [Fact]
    public void ToggledEggIsTheOneTheNextHatchSends()
    {
        UIHatchingCell[] cells = OpenHouse();
        // Egg cells are found under the window's root, not under the slot.
        UIEggCell[] eggs = cells[0].transform.root.GetComponentsInChildren<UIEggCell>();
        eggs[1].OnToggle();
        // Toggling egg 1 makes slot 0's hatch send egg 1.
        Assert.Equal(new[] { "server: HatchingOperate 0 5 0 1" }, Support.Requests(cells[0].OnClickHatching));
        eggs[0].OnToggle();
        Assert.Equal(0, Model.CheckedEgg);
        Support.Close(UIConfig.HatchingHouse);
    }
}
