/*
 * Scene objects are kept in one pool keyed by id. ObjType, returned by a virtual method, tells
 * characters apart from other objects for lookups and the radar.
 */
using System.Collections.Generic;
using ClientDataModel;
using UnityEngine;

public enum ObjType
{
    INVALID,
    CHARACTER,
}

/// <summary>The scene's objects by id.</summary>
public class ObjManager
{
    public static ObjManager Instance { get; } = new ObjManager();

    public readonly Dictionary<ulong, ObjBase> ObjPool = new Dictionary<ulong, ObjBase>();

    public ObjCharacter FindCharacterById(ulong id)
    {
        ObjBase obj;
        ObjPool.TryGetValue(id, out obj);
        // A missing id leaves obj null, and a non-character gives null through as, so callers get
        // null in both cases.
        return obj as ObjCharacter;
    }

    /// <summary>Adds one radar entry per character: its ground position (x, z) times scale.</summary>
    public void UpdateRadarMapLoction(List<RararCharDataModel> list, float scale)
    {
        foreach (ObjBase obj in ObjPool.Values)
        {
            if (obj.GetObjType() != ObjType.CHARACTER)
                continue;
            Vector3 pos = obj.ObjTransform.position;
            // Ground x and z map to radar x and y: position (10, 3, -4) at scale 0.5 gives (5, -2,
            // 0). Entries are appended, not replacing what the list holds.
            list.Add(new RararCharDataModel { Loc = new Vector3(pos.x * scale, pos.z * scale, 0f) });
        }
    }
}

public class ObjBase : MonoBehaviour
{
    public Transform ObjTransform
    {
        get { return transform; }
    }

    public virtual ObjType GetObjType()
    {
        return ObjType.INVALID;
    }
}

public class ObjCharacter : ObjBase
{
    public string Name;
    public int Level;
    public int Reborn;
    public int RoleId;

    public int GetLevel()
    {
        return Level;
    }

    public override ObjType GetObjType()
    {
        return ObjType.CHARACTER;
    }
}
