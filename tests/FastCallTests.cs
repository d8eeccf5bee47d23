/*
 * Checks that FastCallInit.Call routes each numeric id to its own method and that the ids reach
 * the game's data models, tables, managers and formatting helpers. Each test chains calls, passing
 * the result of one id into another, and then checks the model fields or returned values. Server
 * traffic is checked through the console lines that Support.Requests captures. Managers are
 * singletons, so the tests that fill them clear or reset them afterwards.
 */
using System;
using System.Collections.Generic;
using ClientDataModel;
using DataContract;
using DataTable;
using EventSystem;
using UnityEngine;
using Xunit;

public class FastCallTests
{
    /// <summary>
    /// With no extra arguments, params passes an empty array, so the helper never hands
    /// FastCallInit a null parameter list.
    /// </summary>
    static object Call(int id, object target, params object[] param)
    {
        return FastCallInit.Call(id, target, param);
    }

    [Fact]
    public void EveryNumberReachesItsStubAndAnUnknownOneFails()
    {
        // These ids must return with a null target and no arguments; every other id in the range
        // must throw inside its own method.
        int[] statics = { 2427, 2446, 2449, 2452 };
        for (int id = 2422; id <= 2647; id++)
        {
            try
            {
                FastCallInit.Call(id, null, null);
                // If an id returns but is not listed here, this throws an assertion failure that
                // the catch below does not handle, and the test fails.
                Assert.Contains(id, statics);
            }
            catch (NullReferenceException e)
            {
                // The id's own _T method must appear in the stack trace, so an id routed to the
                // wrong method fails even though it still throws.
                Assert.Contains("FastCallInit._T" + id + "(", e.StackTrace);
            }
        }
        // The ids just outside 2422..2647 must miss the lookup, which pins both ends of the range.
        Assert.Throws<KeyNotFoundException>(() => FastCallInit.Call(2421, null, null));
        Assert.Throws<KeyNotFoundException>(() => FastCallInit.Call(2648, null, null));
    }

    [Fact]
    public void DeviceBarStoresNetworkBatteryAndPing()
    {
        var device = new DeviceInfoDataModel();
        Call(2447, device, Call(2446, null));
        // The enum value is compared through int because the model stores its own NetworkStatus,
        // not Unity's reachability type.
        Assert.Equal((NetworkStatus)(int)Application.internetReachability, device.DeviceNetWorkStatus);
        Call(2450, device, Call(2449, null));
        Assert.Equal(SystemInfo.batteryLevel, device.BatteryProgress);

        // A request has to happen first, or the measured latency could still be zero.
        NetManager.Instance.Request("Ping");
        var latency = (float)Call(2495, NetManager.Instance);
        Assert.True(latency > 0f);
        Assert.Equal(NetManager.Instance.Latency, latency);
    }

    [Fact]
    public void RadarMapReadsTransferPointsTargetsCharactersAndAngles()
    {
        object transfer = Call(2428, null, 1);
        Assert.Equal(new object[] { 3, 120.5f, 86f }, new[] { Call(2429, transfer), Call(2430, transfer), Call(2431, transfer) });
        // A key with no table row gives null rather than throwing.
        Assert.Null(Call(2428, null, 99));

        ObjCharacter hero = new GameObject("Hero").AddComponent<ObjCharacter>();
        hero.transform.position = new Vector3(40f, 0f, 80f);
        hero.transform.eulerAngles = new Vector3(0f, -10f, 0f);
        ObjManager.Instance.ObjPool[7] = hero;
        ObjManager.Instance.ObjPool[8] = new GameObject("Chest").AddComponent<ObjBase>();
        // 2434 reads CharacterId 7 from the model, and 2435 finds the hero under that key.
        Assert.Same(hero, Call(2435, ObjManager.Instance, Call(2434, new CharacterBaseDataModel { CharacterId = 7 })));
        // A pooled object that is only an ObjBase yields null.
        Assert.Null(Call(2435, ObjManager.Instance, 8ul));

        var radar = new RadarMapDataModel();
        radar.CharaModels.Add(new RararCharDataModel());
        object list = Call(2485, radar);
        Call(2486, list);
        // The factor 0.5 scales world x and z into the radar's x and y: hero (40, 0, 80) becomes
        // (20, 40, 0).
        Call(2487, ObjManager.Instance, list, 0.5f);
        Assert.Equal(new Vector3(20f, 40f, 0f), Assert.Single(radar.CharaModels).Loc);
        // Unity reports euler angles in 0..360, so the −10° set above reads back as 350.
        Assert.Equal(350f, ((Vector3)Call(2475, Call(2467, hero))).y);
        // Clears the singleton pool so later tests start empty.
        ObjManager.Instance.ObjPool.Clear();
    }

    [Fact]
    public void DamageRankingListsBigValuesMaxAndFormat()
    {
        var damage = new DamageList { NpcMaxHp = 200000 };
        damage.Data.Add(new DamageUnit { Rank = 1, Damage = 123456, Name = "A" });
        object units = Call(2530, Call(2529, new RefreshDamageListEvent { DamageList = damage }));
        Assert.Equal(1, Call(2533, units));
        // 123456 is shortened to 12 followed by 万, while 99999 and 9999 are kept as plain digits.
        Assert.Equal("12万", Call(2536, null, Call(2535, ((List<DamageUnit>)units)[0])));
        Assert.Equal("99999", Call(2536, null, 99999));
        Assert.Equal("9999", Call(2536, null, 9999));
        // Of 123456 and 200000, the larger value is returned.
        Assert.Equal(200000f, Call(2537, null, 123456f, 200000f));
        // Standard .NET "F1" formatting gives one decimal place: 61.728 becomes "61.7".
        Assert.Equal("61.7", Call(2538, 61.728f, "F1"));
    }

    [Fact]
    public void MedalAndOperationListRowsFeedTheirModels()
    {
        var medal = new MedalInfoDataModel();
        object row = Call(2577, null, 2);
        Call(2584, medal, Call(2583, row));
        Call(2586, medal, Call(2585, row));
        Assert.Equal("防御", medal.MedalType);
        Assert.Equal(250, medal.MaxExp);
        Assert.Null(Call(2577, null, 99));

        var ops = new OperationListDataModel();
        object operations = Call(2616, null, 2);
        // Each setter id is its getter id plus one. The gaps between getters mean the ids are not
        // evenly spaced.
        int[] getters = { 2617, 2619, 2622, 2624, 2626, 2628, 2630, 2632, 2635, 2637, 2639, 2641, 2643, 2646 };
        foreach (int getter in getters)
            Call(getter + 1, ops, Call(getter, operations));
        // The expected flags follow the same order as the getters array.
        Assert.Equal(new[] { 1, 1, 0, 0, 0, 1, 1, 1, 0, 1, 1, 1, 1, 0 }, new[] { ops.Speek, ops.Attribute, ops.AddFriend, ops.AddEnemy, ops.AddShield, ops.DelFriend, ops.DelEnemy, ops.DelShield, ops.InviteTeam, ops.ApplyTeam, ops.UpLeader, ops.KickTeam, ops.LeaveTeam, ops.JoinUnion });
    }

    [Fact]
    public void SceneKindFeedsTheMainUiModel()
    {
        var main = new MainUIDataModel();
        var dungeon = new SceneRecord { Type = 2, FubenId = 4 };
        Call(2499, main, Call(2498, null, dungeon));
        Call(2501, main, Call(2500, null, dungeon));
        Assert.Equal(new[] { 1, 1 }, new[] { main.IsDungeon, main.IsInFuben });
        // Feeding a default record into the same model shows the flags are overwritten back to 0,
        // not only ever set.
        Call(2499, main, Call(2498, null, new SceneRecord()));
        Call(2501, main, Call(2500, null, new SceneRecord()));
        Assert.Equal(new[] { 0, 0 }, new[] { main.IsDungeon, main.IsInFuben });
    }

    [Fact]
    public void QuickRepairGoesToTheServerAndTheTargetResets()
    {
        Assert.Equal(new[] { "server: QuickRepair" }, Support.Requests(() => Call(2427, null)));
        PlayerDataManager.Instance.SelectTargetData.CharacterBase.CharacterId = 9;
        object selected = Call(2432, PlayerDataManager.Instance);
        Call(2503, PlayerDataManager.Instance);
        // selected was read before the reset, so this passes only if 2503 cleared that same object
        // in place.
        Assert.Equal(0ul, Call(2434, Call(2433, selected)));
    }
}
