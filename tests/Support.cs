using System;
using System.Collections.Generic;
using System.IO;
using EventSystem;
using UnityEngine;
using Xunit;

// The game keeps its state in singletons, as Unity games do: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Support
{
    /// <summary>Opens a window through UIManager as the game does and runs a frame.</summary>
    public static GameObject Open(UIConfig config, UIInitArguments args = null)
    {
        Prefabs.Setup();
        EventDispatcher.Instance.DispatchEvent(new Show_UI_Event(config, args));
        Host.Frame();
        return UIManager.Instance.Windows[config];
    }

    public static void Close(UIConfig config)
    {
        EventDispatcher.Instance.DispatchEvent(new Close_UI_Event(config, true));
    }

    /// <summary>Runs the action and returns the lines the game-server stand-in printed meanwhile.</summary>
    public static List<string> Requests(Action action)
    {
        TextWriter console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return new List<string>(writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>Collects the events of that type dispatched while the action runs.</summary>
    public static List<T> Caught<T>(string eventType, Action action) where T : class
    {
        var caught = new List<T>();
        Action<IEvent> listener = e => caught.Add(e as T);
        EventDispatcher.Instance.AddEventListener(eventType, listener);
        action();
        EventDispatcher.Instance.RemoveEventListener(eventType, listener);
        return caught;
    }
}
