/*
 * Tests that the tutorial panel, VIP window and task window open, close and refresh as the game
 * expects. Each test starts a fresh GameMain through Host.Start with its own saved settings,
 * reaches windows through Singleton<T>.Instance and presses buttons by name with Host.Click.
 */
using System.Collections.Generic;
using JALMEDEX;
using UnityEngine;
using Xunit;

public class WindowTests
{
    //==================================================================== tutorial panel
    [Fact]
    public void TeachPanelCloseRunsCallbackOnceThenHides()
    {
        Host.Start();
        int calls = 0;
        Singleton<WndTeachPanel>.Instance.Open();
        Singleton<WndTeachPanel>.Instance.setCallBack(() => ++calls);
        Host.Click("Button_Close");
        Assert.Equal(1, calls);
        Assert.Null(GameObject.Find("TeachPanel(Clone)"));

        // With no new callback set, reopening and closing leaves calls at 1, so the callback runs
        // once and is then dropped.
        Singleton<WndTeachPanel>.Instance.Open();
        Host.Click("Button_Close");
        Assert.Equal(1, calls);
        Assert.Null(GameObject.Find("TeachPanel(Clone)"));
        Singleton<WndTeachPanel>.Instance.Close();
    }

    //==================================================================== VIP window
    [Fact]
    public void VIPRendersThroughUICameraAndShowsBalanceOnEachShow()
    {
        Host.Start(("Diamond", 120));
        WndVIP vip = Singleton<WndVIP>.Instance;
        vip.Open();
        Canvas canvas = GameObject.Find("WndVIP(Clone)").GetComponent<Canvas>();
        Assert.Equal(RenderMode.ScreenSpaceCamera, canvas.renderMode);
        Assert.Same(Singleton<UIManager>.Instance.UICamera, canvas.worldCamera);
        Assert.Equal("120", vip.att_text_Diamond.text);

        // Buying leaves the window open; only Close removes it.
        Host.Click("Button_Buy");
        Assert.NotNull(GameObject.Find("WndVIP(Clone)"));
        // Closing plays the close sound at volume 1, read here from what the audio call printed.
        Assert.Equal("Audio: Close (volume 1)", Host.Capture(() => Host.Click("Button_Close")).Trim());
        Assert.Null(GameObject.Find("WndVIP(Clone)"));

        // The balance is read again on each Open, so a changed Diamond value shows at once.
        PlayerPrefs.SetInt("Diamond", 95);
        vip.Open();
        Assert.Equal("95", vip.att_text_Diamond.text);
        vip.Close();
    }

    //==================================================================== task window
    static float GridY()
    {
        // The grid's vertical anchored position stands for how far the list is scrolled.
        return GameObject.Find("Grid_Content").GetComponent<RectTransform>().anchoredPosition.y;
    }

    [Fact]
    public void TaskWindowShowsRowsBalanceAndCurrentTaskAndReopensAnew()
    {
        Host.Start(("Diamond", 50), ("CurTaskIndex", 2));
        List<PlayerTaskNumerical> tasks = Singleton<NumericalManager>.Instance.GetTaskList();
        WndTask wnd = Singleton<WndTask>.Instance;
        wnd.Open();
        Transform grid = GameObject.Find("Grid_Content").transform;
        Assert.Equal(tasks.Count, grid.childCount);
        for (int i = 0; i < tasks.Count; ++i)
        {
            Assert.Equal("Task-" + i, grid.GetChild(i).name);
            Assert.Equal(tasks[i].des, grid.GetChild(i).GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        }
        Assert.Equal("50", wnd.att_text_Diamond.text);
        // CurTaskIndex 2 scrolls 110 per row, so 2 × 110 = 220.
        Assert.Equal(220, GridY());

        Assert.Equal("Audio: Close (volume 1)", Host.Capture(() => Host.Click("Button_Close")).Trim());
        Assert.Null(GameObject.Find("WndTask(Clone)"));
        // The Close button hides the window, but the rows stay in the grid.
        Assert.Equal(tasks.Count, grid.childCount);

        GameObject row = grid.GetChild(0).gameObject;
        // Close destroys the rows and clears the list; row == null then holds by Unity's equality
        // for destroyed objects.
        wnd.Close();
        Assert.Empty(wnd.att_item_task_list);
        Assert.True(row == null);
        wnd.Open();
        Assert.Equal(tasks.Count, GameObject.Find("Grid_Content").transform.childCount);
        Assert.Equal(tasks.Count, wnd.att_item_task_list.Count);
        wnd.Close();
    }

    [Fact]
    public void TaskWindowScrollsToFirstFinishedElseClampsToLastRow()
    {
        Host.Start(("CurTaskIndex", 99));
        int last = Singleton<NumericalManager>.Instance.GetTaskList().Count - 1;
        WndTask wnd = Singleton<WndTask>.Instance;
        wnd.Open();
        // An index of 99 lies past the list, so it is held to the last row: with 10 tasks, 9 × 110
        // = 990.
        Assert.Equal(110 * last, GridY());

        PlayerPrefs.SetInt("TaskState0", (int)EnumTaskState.e_Task_Get);
        PlayerPrefs.SetInt("TaskState3", (int)EnumTaskState.e_Task_Finished);
        PlayerPrefs.SetInt("TaskState1", (int)EnumTaskState.e_Task_Finished);
        // Task 0 is only taken, and task 1 is the first finished in list order, so Show scrolls to
        // 1 × 110 = 110.
        wnd.Show();
        Assert.Equal(110, GridY());
        wnd.Close();
    }
}
