/*
 * Checks the MessageUnits dialogs by answering them through Gui.Answer, which clicks the named
 * button, returns the dialog result and hands back the texts shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selvatec;
using Selvatec.Tests;
using Xunit;

public class MessageUnitsTests
{
    [Fact]
    public void ShowMessage_ReturnsTheButtonClicked()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Gui.Answer("确定", () => MessageUnits.ShowMessage("标题", "保存吗？", true), out texts));
        Assert.Contains("保存吗？", texts);
        // The two-argument overload with true also offers 取消, and choosing it yields Cancel.
        Assert.Equal(DialogResult.Cancel, Gui.Answer("取消", () => MessageUnits.ShowMessage("保存吗？", true), out texts));
    }

    [Fact]
    public void ShowMessage_ShowsCancelOnlyWhenAsked()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Gui.Answer("确定", () => MessageUnits.ShowMessage("已保存"), out texts));
        // Without the flag, or with false and null, no 取消 button appears among the texts.
        Assert.DoesNotContain("取消", texts);
        Assert.Equal(DialogResult.OK, Gui.Answer("确定", () => MessageUnits.ShowMessage("提示", "已保存", false, null), out texts));
        Assert.DoesNotContain("取消", texts);
    }

    [Fact]
    public void ShowErrorMessage_ShowsTheDetail()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Gui.Answer("确定", () => MessageUnits.ShowErrorMessage("提示", "呈现到Excel失败！", "磁盘已满"), out texts));
        Assert.Contains("呈现到Excel失败！", texts);
        Assert.Contains("磁盘已满", texts);
    }
}
