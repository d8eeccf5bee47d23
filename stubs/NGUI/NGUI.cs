// Stand-in for the NGUI UI plug-in: a small working replacement of the widgets, panels and tweens
// the game's windows call. Nothing is drawn; positions, values and callbacks behave.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIDrawCall
{
    public enum Clipping
    {
        None,
        SoftClip,
    }
}

public class UIPanel : MonoBehaviour
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;

    public Transform cachedTransform
    {
        get { return transform; }
    }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }
}

public class UIScrollView : MonoBehaviour
{
    public bool canMoveHorizontally = true;
    public bool canMoveVertically = true;
    /// <summary>The relative scroll position, 0..1 on each axis.</summary>
    public Vector2 dragAmount;

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        dragAmount = new Vector2(x, y);
    }
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UICamera : MonoBehaviour
{
    public bool allowMultiTouch = true;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;
    public float springStrength = 8f;

    /// <summary>Centres the active child nearest the panel's centre.</summary>
    public void Recenter()
    {
        Transform panel = NGUITools.FindInParents<UIPanel>(gameObject).cachedTransform;
        Transform nearest = null;
        float best = float.MaxValue;
        foreach (Transform child in transform.mChildren)
        {
            if (!child.gameObject.activeInHierarchy)
                continue;
            float distance = (panel.InverseTransformPoint(child.position) + panel.localPosition).sqrMagnitude;
            if (distance < best)
            {
                best = distance;
                nearest = child;
            }
        }
        if (nearest != null)
            CenterOn(nearest);
    }

    /// <summary>Springs the panel so the target sits at its centre, then reports it through onCenter.</summary>
    public void CenterOn(Transform target)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        SpringPanel.Begin(panel.cachedGameObject, -panel.cachedTransform.InverseTransformPoint(target.position), springStrength);
        if (onCenter != null)
            onCenter(target.gameObject);
    }
}

/// <summary>Moves the object's localPosition towards target a little each frame until it arrives.</summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel spring = go.GetComponent<SpringPanel>();
        if (spring == null)
            spring = go.AddComponent<SpringPanel>();
        spring.target = pos;
        spring.strength = strength;
        spring.enabled = true;
        return spring;
    }

    void Update()
    {
        Vector3 next = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
        if ((next - target).sqrMagnitude < 0.01f)
        {
            next = target;
            enabled = false;
        }
        transform.localPosition = next;
    }
}

/// <summary>
/// Plays a value between from (factor 0) and to (factor 1) over duration seconds while enabled.
/// A tween starts stopped; PlayForward, PlayReverse and Toggle start it.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<Action> onFinished = new List<Action>();
    private float mFactor;
    private float mDirection = 1f;

    protected UITweener()
    {
        enabled = false;
    }

    public void PlayForward()
    {
        Play(1f);
    }

    public void PlayReverse()
    {
        Play(-1f);
    }

    public void Toggle()
    {
        Play(mFactor > 0f ? -1f : 1f);
    }

    void Play(float direction)
    {
        mDirection = direction;
        enabled = true;
    }

    /// <summary>Back to where the last direction starts: factor 0 forward, 1 in reverse.</summary>
    public void ResetToBeginning()
    {
        Sample(mDirection < 0f ? 1f : 0f, false);
    }

    public void SetOnFinished(Action callback)
    {
        onFinished.Clear();
        onFinished.Add(callback);
    }

    public void Sample(float factor, bool isFinished)
    {
        mFactor = Mathf.Clamp01(factor);
        OnUpdate(mFactor);
    }

    protected abstract void OnUpdate(float factor);

    void Update()
    {
        float factor = mFactor + mDirection * Time.deltaTime / duration;
        bool finished = mDirection > 0f ? factor >= 1f : factor <= 0f;
        Sample(factor, finished);
        if (!finished)
            return;
        enabled = false;
        foreach (Action callback in onFinished.ToArray())
            callback();
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = from * (1f - factor) + to * factor;
    }
}

public class TweenAlpha : UITweener
{
    public float from;
    public float to = 1f;
    public float value = 1f;

    protected override void OnUpdate(float factor)
    {
        value = from * (1f - factor) + to * factor;
    }
}

public static class NGUITools
{
    /// <summary>The first T on the object or one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = t.gameObject.GetComponent<T>();
            if (found != null)
                return found;
        }
        return null;
    }
}
