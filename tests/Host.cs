using System;
using System.IO;
using JALMEDEX;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/* The managers are singletons, so tests run one at a time. */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Does the Unity host's part for the tests, as the example does. */
static class Host
{
    static GameObject sMain;

    /* Ends the last game, saves the given settings and starts GameMain anew */
    public static GameObject Start(params (string key, int value)[] prefs)
    {
        if (sMain != null)
        {
            sMain.SendMessage("OnDestroy");
            UnityEngine.Object.Destroy(sMain);
        }
        PlayerPrefs.DeleteAll();
        foreach ((string key, int value) in prefs)
            PlayerPrefs.SetInt(key, value);
        sMain = new GameObject("GameMain");
        sMain.AddComponent<GameMain>();
        sMain.SendMessage("Start");
        return sMain;
    }

    /* What the action printed */
    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static void Click(string button)
    {
        GameObject.Find(button).GetComponent<Button>().onClick.Invoke();
    }
}
