using System;
using System.Linq;
using System.Windows.Forms;
using Selvatec;
using Xunit;

public class MessageUnitsTests
{
    // 等对话框出现，记下它显示的文字，点写着 button 的按钮（没有这个按钮就关掉它），返回 MessageUnits 给的结果
    static DialogResult Click(string button, Func<DialogResult> show, out string[] texts)
    {
        string[] seen = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is FrmMessage || x is FrmInfoMessage);
            if (f == null || !f.Visible) return;
            timer.Stop();
            seen = f.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Text).ToArray();
            Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Visible && x.Text == button);
            if (b != null) b.PerformClick(); else f.Close();
        };
        timer.Start();
        DialogResult r = show();
        timer.Dispose();
        texts = seen;
        return r;
    }

    [Fact]
    public void ShowMessage_ReturnsTheButtonClicked()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Click("确定", () => MessageUnits.ShowMessage("标题", "保存吗？", true), out texts));
        Assert.Contains("保存吗？", texts);
        Assert.Equal(DialogResult.Cancel, Click("取消", () => MessageUnits.ShowMessage("保存吗？", true), out texts));
    }

    [Fact]
    public void ShowMessage_ShowsCancelOnlyWhenAsked()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Click("确定", () => MessageUnits.ShowMessage("已保存"), out texts));
        Assert.DoesNotContain("取消", texts);
        Assert.Equal(DialogResult.OK, Click("确定", () => MessageUnits.ShowMessage("提示", "已保存", false, null), out texts));
        Assert.DoesNotContain("取消", texts);
    }

    [Fact]
    public void ShowErrorMessage_ShowsTheDetail()
    {
        string[] texts;
        Assert.Equal(DialogResult.OK, Click("确定", () => MessageUnits.ShowErrorMessage("提示", "呈现到Excel失败！", "磁盘已满"), out texts));
        Assert.Contains("呈现到Excel失败！", texts);
        Assert.Contains("磁盘已满", texts);
    }
}
