/*
 * xUnit checks of logging, messaging, object pools and textSortingOrder. Most tests call
 * Host.Start with the saved ints they need, then send GameMain's Unity messages to the object it
 * returns and compare the console output caught by Host.Capture.
 */
using System.Collections.Generic;
using JALMEDEX;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    //==================================================================== logging
    [Fact]
    public void LogWritesThreeLevelsWithTimeStamp()
    {
        Host.Start(("logEnable", 1), ("logTimeStamp", 1));
        string output = Host.Capture(() =>
        {
            Singleton<LogManager>.Instance.Log("run");
            Singleton<LogManager>.Instance.Log("slow", LogManager.ELogType.ELT_Warning);
            Singleton<LogManager>.Instance.Log("fall", LogManager.ELogType.ELT_Error);
        });
        // Each line carries a yyyy-MM-dd HH:mm:ss stamp and a space before its text, after the
        // Warning: or Error: prefix; \r?\n accepts either newline.
        const string stamp = @"\d{4}-\d\d-\d\d \d\d:\d\d:\d\d ";
        Assert.Matches("^" + stamp + "run\r?\nWarning: " + stamp + "slow\r?\nError: " + stamp + "fall\r?\n$", output);
    }

    [Fact]
    public void LogIsOffAfterInitUnlessSaved()
    {
        // logTimeStamp alone prints nothing, and logEnable alone prints the bare message with no
        // stamp.
        Host.Start(("logTimeStamp", 1));
        Assert.Equal("", Host.Capture(() => Singleton<LogManager>.Instance.Log("hidden")));
        Host.Start(("logEnable", 1));
        Assert.Equal("plain\n", Host.Capture(() => Singleton<LogManager>.Instance.Log("plain")).Replace("\r", ""));
    }

    [Fact]
    public void LogToUIDrawsAtMost21LinesAndThe22ndClears()
    {
        GameObject main = Host.Start(("logEnable", 1), ("logToUI", 1));
        for (int i = 0; i < 21; ++i)
            Singleton<LogManager>.Instance.Log("line" + i);
        string[] labels = Host.Capture(() => main.SendMessage("OnGUI")).Trim().Split('\n');
        Assert.Equal(21, labels.Length);
        // Labels step 22 units down from y 100: line i sits at 100 + 22·i, so line20 is at 540.
        Assert.Equal("GUI.Label (0, 100): line0", labels[0].Trim());
        Assert.Equal("GUI.Label (0, 540): line20", labels[20].Trim());

        // A 22nd line empties the buffer first, so only line21 is left, back at y 100.
        Singleton<LogManager>.Instance.Log("line21");
        Assert.Equal("GUI.Label (0, 100): line21", Host.Capture(() => main.SendMessage("OnGUI")).Trim());
    }

    //==================================================================== messages
    [Fact]
    public void SendDeliversNowAndPostWaitsForUpdate()
    {
        GameObject main = Host.Start();
        List<object> got = new List<object>();
        // A message without a damage arg gets null from both lookups, so a missing arg reads as
        // null.
        Singleton<MsgManager>.Instance.Register("Hit", msg => got.Add(msg.GetArg("damage") ?? msg.GetArg("missing")));
        Message hit = new Message("Hit");
        hit.AddArg("damage", 3);

        // SendMessage calls handlers at once, while PostMessage waits for the next Update; a
        // message with no handler is dropped quietly.
        Singleton<MsgManager>.Instance.SendMessage(hit);
        Assert.Equal(new object[] { 3 }, got);
        Singleton<MsgManager>.Instance.PostMessage(new Message("Hit"));
        Singleton<MsgManager>.Instance.PostMessage(new Message("NoHandler"));
        Assert.Single(got);
        main.SendMessage("Update");
        Assert.Equal(new object[] { 3, null }, got);
        main.SendMessage("Update");
        Assert.Equal(2, got.Count);

        DelegateMsgHandler once = null;
        // A handler may unregister itself and post while it is running: Once and the already
        // queued Hit both run on the first Update, and the Hit it posts waits for the next one.
        once = msg =>
        {
            Singleton<MsgManager>.Instance.Unregister("Once", once);
            Singleton<MsgManager>.Instance.PostMessage(new Message("Hit"));
        };
        Singleton<MsgManager>.Instance.Register("Once", once);
        Singleton<MsgManager>.Instance.PostMessage(new Message("Once"));
        Singleton<MsgManager>.Instance.PostMessage(new Message("Hit"));
        main.SendMessage("Update");
        Assert.Equal(3, got.Count);
        main.SendMessage("Update");
        Assert.Equal(4, got.Count);
    }

    [Fact]
    public void DuplicateHandlerRunsTwiceAndUnregisterRemovesOne()
    {
        Host.Start();
        int calls = 0;
        DelegateMsgHandler handler = msg => ++calls;
        Singleton<MsgManager>.Instance.Register("Jump", handler);
        // The same delegate registered twice runs twice, and Unregister removes only one of them.
        Singleton<MsgManager>.Instance.Register("Jump", handler);
        Singleton<MsgManager>.Instance.SendMessage(new Message("Jump"));
        Assert.Equal(2, calls);
        Singleton<MsgManager>.Instance.Unregister("Jump", handler);
        Singleton<MsgManager>.Instance.SendMessage(new Message("Jump"));
        Assert.Equal(3, calls);
    }

    //==================================================================== object pools
    [Fact]
    public void PoolPreloadsSpawnsUnspawnsAndDestroysIdleClones()
    {
        GameObject main = Host.Start();
        ObjectPool pool = Singleton<ObjectPoolManager>.Instance.GetPool("UI/ItemTask", 2);
        // Spawn(false) returns a clone left inactive, named as Instantiate names it.
        GameObject first = pool.Spawn(false);
        Assert.Equal("ItemTask(Clone)", first.name);
        Assert.False(first.activeSelf);
        GameObject second = pool.Spawn(new Vector3(1, 2, 3), new Quaternion(0, 0, 0, 1));
        Assert.True(second.activeSelf);
        Assert.Equal(2, second.transform.position.y);
        // Both of the pool's capacity of 2 are out, so a third Spawn makes a fresh clone.
        GameObject made = pool.Spawn();
        Assert.NotSame(first, made);
        Assert.NotSame(second, made);
        // Asking again for the same path returns the existing pool, even with another capacity.
        Assert.Same(pool, Singleton<ObjectPoolManager>.Instance.GetPool("UI/ItemTask", 5));

        GameObject parent = new GameObject("Parent");
        made.transform.SetParent(parent.transform);
        made.transform.localPosition = new Vector3(4, 5, 6);
        // Unspawn detaches and deactivates the clone but leaves its localPosition as it was.
        pool.Unspawn(made);
        Assert.Null(made.transform.parent);
        Assert.False(made.activeSelf);
        Assert.Equal(5, made.transform.localPosition.y);
        Assert.Same(made, pool.Spawn(false));
        pool.Unspawn(made);

        // OnDestroy destroys idle clones only, so made equals null but second does not, and the
        // manager's pool table empties.
        main.SendMessage("OnDestroy");
        Assert.True(made == null);
        Assert.True(second != null);
        Assert.Empty(Singleton<ObjectPoolManager>.Instance.PoolHash);
    }

    [Fact]
    public void PoolWithMissingPrefabIsLogged()
    {
        Host.Start(("logEnable", 1));
        // GetPool's capacity argument is optional; a missing prefab logs a single Error-level
        // line.
        string output = Host.Capture(() => Singleton<ObjectPoolManager>.Instance.GetPool("UI/Missing"));
        Assert.Equal("Error: prefab is not exist!!!", output.Trim());
    }

    //==================================================================== text sorting order
    [Fact]
    public void TextSortingOrderStartSets100()
    {
        GameObject label = new GameObject("Label3D");
        MeshRenderer meshRenderer = label.AddComponent<MeshRenderer>();
        label.AddComponent<textSortingOrder>();
        label.SendMessage("Start");
        Assert.Equal(100, meshRenderer.sortingOrder);
    }
}
