/*
 * Message classes exchanged with the server, made of plain public fields; every list starts empty
 * rather than null.
 */
using System.Collections.Generic;

// The messages the server sends and takes.
namespace DataContract
{
    public class BuildingData
    {
        public int AreaId;
        public int TypeId;
        /// <summary>
        /// Prefabs.Login stores a BuildStateType value here, cast to int.
        /// </summary>
        public int State;
    }

    public class Int32Array
    {
        public List<int> Items = new List<int>();
    }

    public class DamageList
    {
        public List<DamageUnit> Data = new List<DamageUnit>();
        public List<DamageUnit> TopPlayers = new List<DamageUnit>();
        public int NpcMaxHp;
    }

    public class DamageUnit
    {
        public int Rank;
        public int Damage;
        public string Name;
    }

    public class BuffResult
    {
        public ulong TargetObjId;
        public int BuffTypeId;
        public int Type;
        public uint BuffId;
        public List<int> Param = new List<int>();
    }
}
