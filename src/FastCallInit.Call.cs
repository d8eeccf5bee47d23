using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>Registers every _T stub under its number, once, and calls one by number.</summary>
public static partial class FastCallInit
{
    private static readonly Dictionary<int, Func<object, object[], object>> mCalls = Register();

    private static Dictionary<int, Func<object, object[], object>> Register()
    {
        var calls = new Dictionary<int, Func<object, object[], object>>();
        foreach (MethodInfo method in typeof(FastCallInit).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
        {
            if (method.Name.StartsWith("_T"))
                calls.Add(int.Parse(method.Name.Substring(2)), (Func<object, object[], object>)Delegate.CreateDelegate(typeof(Func<object, object[], object>), method));
        }
        return calls;
    }

    /// <summary>Calls stub number id; an unknown number throws KeyNotFoundException.</summary>
    public static object Call(int id, object _this, object[] param)
    {
        return mCalls[id](_this, param);
    }
}
