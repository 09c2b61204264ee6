/*
 * Runs the game's code from a console in the order a play session would. Command-line pairs become
 * saved PlayerPrefs ints before GameMain gets Start, so any setting read there already sees them.
 * Windows are reached through their singletons, and a button is clicked by finding its object by
 * name and invoking its onClick. Every step shares one scene and one GameMain object, which later
 * gets Update, OnGUI and finally OnDestroy, so teardown meets the pools and clones made in earlier
 * steps.
 */
using System;
using JALMEDEX;
using UnityEngine;
using UnityEngine.UI;

/* Stands in for the Unity host: saves the given settings, starts GameMain, plays through the
 * windows as a player would and prints what the game's code changed after each step. */
public static class Program
{
    public static void Main(string[] args)
    {
        // Each key=value argument is a saved int setting.
        foreach (string arg in args)
        {
            // For logEnable=1 this gives key logEnable and value 1; an argument with no '=' throws
            // at pair[1], and a non-integer value throws in int.Parse.
            string[] pair = arg.Split('=');
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }

        Console.WriteLine("== GameMain Start, then a log line at each level");
        GameObject main = new GameObject("GameMain");
        main.AddComponent<GameMain>();
        // SendMessage reaches GameMain's private Start by reflection, as Unity would when the
        // scene starts.
        main.SendMessage("Start");
        Singleton<LogManager>.Instance.Log("game started");
        Singleton<LogManager>.Instance.Log("low on diamonds", LogManager.ELogType.ELT_Warning);
        Singleton<LogManager>.Instance.Log("save not found", LogManager.ELogType.ELT_Error);

        Console.WriteLine("== WndTask Open");
        WndTask task = Singleton<WndTask>.Instance;
        task.Open();
        // Find sees only active objects, so this works only while the task window is shown; each
        // row's first child is taken to hold its Text.
        Transform grid = GameObject.Find("Grid_Content").transform;
        for (int i = 0; i < grid.childCount; ++i)
            Console.WriteLine("  row {0}: {1}", grid.GetChild(i).name, grid.GetChild(i).GetChild(0).GetComponent<Text>().text);
        Console.WriteLine("  grid y: {0}", grid.GetComponent<RectTransform>().anchoredPosition.y);
        Console.WriteLine("  diamond shown: {0}", task.att_text_Diamond.text);
        Console.WriteLine("== WndTask click Button_Close");
        Click("Button_Close");
        Console.WriteLine("  shown: {0}, rows kept: {1}", Shown("WndTask"), task.att_item_task_list.Count);
        Console.WriteLine("== WndTask Close");
        task.Close();
        // A destroyed Object compares equal to null, so False means Close took Grid_Content down
        // with the window.
        Console.WriteLine("  rows: {0}, Grid_Content left: {1}", task.att_item_task_list.Count, grid.gameObject != null);

        Console.WriteLine("== WndTeachPanel Open with a callback, click Button_Close");
        WndTeachPanel teach = Singleton<WndTeachPanel>.Instance;
        teach.Open();
        teach.setCallBack(() => Console.WriteLine("  callback: tutorial finished"));
        Click("Button_Close");
        Console.WriteLine("  shown: {0}", Shown("TeachPanel"));
        Console.WriteLine("== WndTeachPanel Open again, click Button_Close");
        teach.Open();
        Click("Button_Close");
        Console.WriteLine("  shown: {0}", Shown("TeachPanel"));

        Console.WriteLine("== WndVIP Open");
        Singleton<WndVIP>.Instance.Open();
        // Instantiate appends (Clone) to the prefab's name, which is how the window's root is
        // found.
        Canvas canvas = GameObject.Find("WndVIP(Clone)").GetComponent<Canvas>();
        Console.WriteLine("  canvas: {0}, camera: {1}", canvas.renderMode, canvas.worldCamera.name);
        Console.WriteLine("  diamond shown: {0}", Singleton<WndVIP>.Instance.att_text_Diamond.text);
        Console.WriteLine("== WndVIP click Button_Buy, then Button_Close");
        Click("Button_Buy");
        Console.WriteLine("  shown: {0}", Shown("WndVIP"));
        Click("Button_Close");
        Console.WriteLine("  shown: {0}", Shown("WndVIP"));

        Console.WriteLine("== textSortingOrder Start");
        GameObject label = new GameObject("Label3D");
        MeshRenderer meshRenderer = label.AddComponent<MeshRenderer>();
        label.AddComponent<textSortingOrder>();
        label.SendMessage("Start");
        Console.WriteLine("  sortingOrder: {0}", meshRenderer.sortingOrder);

        Console.WriteLine("== pool UI/ItemTask, capacity 2: spawn three, unspawn the last");
        ObjectPool pool = Singleton<ObjectPoolManager>.Instance.GetPool("UI/ItemTask", 2);
        // Array elements are built left to right, so the second clone is the one placed at y 5.
        GameObject[] spawned = { pool.Spawn(), pool.Spawn(new Vector3(0, 5, 0), new Quaternion(0, 0, 0, 1)), pool.Spawn() };
        pool.Unspawn(spawned[2]);
        foreach (GameObject go in spawned)
            Console.WriteLine("  {0}: active {1}, y {2}", go.name, go.activeSelf, go.transform.position.y);

        Console.WriteLine("== register Greet, post it, run one frame");
        Singleton<MsgManager>.Instance.Register("Greet", msg => Console.WriteLine("  handler: hello from {0}", msg.GetArg("from")));
        Message greet = new Message("Greet");
        greet.AddArg("from", "the example");
        Singleton<MsgManager>.Instance.PostMessage(greet);
        Console.WriteLine("  posted");
        // The handler's line prints only after this Update, because a posted message waits for
        // MsgManager.Update, as the tests assert.
        main.SendMessage("Update");
        main.SendMessage("OnGUI");

        Console.WriteLine("== GameMain OnDestroy");
        main.SendMessage("OnDestroy");
        Console.WriteLine("  pools: {0}, idle clone destroyed: {1}, spawned clone kept: {2}",
            Singleton<ObjectPoolManager>.Instance.PoolHash.Count, spawned[2] == null, spawned[0] != null);
    }

    /* A click as Unity's event system gives it */
    static void Click(string button)
    {
        // Finds the first active object with that name; if there is none, this throws
        // NullReferenceException.
        GameObject.Find(button).GetComponent<Button>().onClick.Invoke();
    }

    static bool Shown(string prefab)
    {
        // A hidden window's clone is inactive, so Find misses it and this gives false.
        return GameObject.Find(prefab + "(Clone)") != null;
    }
}
