// The start: plays Unity's part, Awake once, then Update every frame.
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Each Call pass visits components in this array order, so GameControl.script is set before the
/// later components' Awake runs.
/// </summary>
public static class Program {

    public static void Main()
    {
        MonoBehaviour[] components = { new GameControl(), new UserControl(), new LogAnalyticsControl(), new RestoreDiamondsPurchases() };
        Call(components, "Awake");
        RestoreDiamondsPurchases.script.Request();
        // The sleep follows each Update pass, so 100 frames × 20 ms last about 2 seconds.
        for (int frame = 0; frame < 100; frame++, Thread.Sleep(20))
            Call(components, "Update");
    }

    /// <summary>
    /// Finds only non-public instance methods, and the ?. skips a component that has no method of
    /// that name.
    /// </summary>
    static void Call(MonoBehaviour[] components, string method)
    {
        foreach (MonoBehaviour component in components)
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}
