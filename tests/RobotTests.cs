using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The screens that send commands, settings and chat text to the robot.
/// </summary>
public class RobotTests : IClassFixture<RobotStandIn>
{
    readonly RobotStandIn robot;

    /// <summary>
    /// xUnit builds the class once per test but shares one RobotStandIn, so each test restarts the
    /// program from fresh files and sets the address again.
    /// </summary>
    public RobotTests(RobotStandIn robot)
    {
        this.robot = robot;
        robot.Rest();
        Game.Start();
        Game.Do("click ComCMenu", "set IF " + robot.Address, "click IPSET");
    }

    [Fact]
    public void AddressIsKeptAndRestored()
    {
        Assert.Equal("http://" + robot.Address + "/chat?text=", Game.Text("TA"));
        Assert.Equal("設定:True", Game.Text("IFT"));
        // PlayerPrefs lives in memory for the whole run, and Game.Start does not clear it.
        Assert.Equal(robot.Address, PlayerPrefs.GetString("IPA", ""));
        // Leaving and reopening the screen checks that the field is filled again from the saved
        // address.
        Game.Do("click BkMenu", "click ComCMenu");
        Assert.Equal(robot.Address, Game.Input("IF"));
    }

    [Fact]
    public void CommandsReachTheRobot()
    {
        Game.Do("click STestMenu", "set SL 14");
        Assert.Equal("サーティ", Game.Text("TB"));
        Game.Do("click Get3Click");
        // Received removes output up to the match, so each later check sees only newer lines.
        Assert.True(robot.Received("コムオフタイマーサーティ\n"));
        Assert.Equal("<html><body>コムオフタイマーサーティ</body></html>", Game.Text("TA"));
        Game.Do("click GetV3", "click GetMReset", "click GetRol2", "click GetTalk2");
        Assert.True(robot.Received("コム100\nコムリセットメム\nコムロル2\nコムトーク2\n"));
        Assert.Equal("コムトーク2：トーク2に設定した物を喋らせます。", Game.Text("TSM"));
        Game.Do("click OnClick");
        Assert.True(robot.Received("コムタイマーテン\n"));
        Game.Do("click GetBkMenu");
        Assert.Equal("ComCChk", Game.Scene);
    }

    [Fact]
    public void QueriesShowTheAnswer()
    {
        Game.Do("click STest2Menu", "click GetSleep");
        Assert.Equal("<html><body>コムスリープ</body></html>", Game.Text("TA"));
        Assert.True(robot.Received("コムスリープ\n"));
    }

    [Fact]
    public void UploadsSendTheTextsWholeOnceUntilReset()
    {
        Game.Do("click DWRITE2");
        Assert.Equal("DTextSave2", Game.Scene);
        Assert.StartsWith("RAL,7,30\n", Game.Text("TALL"));
        string config = GameObject.Find("Canvas").GetComponent<SavePrefsC>().SAVEALL;
        string setup = GameObject.Find("Canvas").GetComponent<SavePrefs>().SAVEALL;
        Game.Do("click GetMeMoryTalk");
        Assert.True(robot.Received("コムメモトーク/M," + config + "\n"));
        Game.Do("click GetMeMoryTalk", "click GetMeMory");
        // Rest waits, then takes all remaining output; no command text in it means the repeated
        // uploads were not sent.
        Assert.DoesNotContain("コム", robot.Rest());
        Game.Do("click GetReset", "click GetMeMory");
        Assert.True(robot.Received("コムリセナウ\nコムメモリ/M," + setup + "\n"));
        Assert.Equal("<html><body>コムメモリ/M," + setup + "</body></html>", Game.Text("TA"));
    }

    [Fact]
    public void ChatShowsAndCopiesTheReplyBody()
    {
        Game.Do("click DCGPT", "set IF おはよう ロボット", "click SendChat");
        Assert.Equal("おはよう ロボット", Game.Text("TA"));
        Game.Do("click CopyBoard");
        // Show writes to Console, so its output is captured here and Console is restored before
        // asserting.
        TextWriter output = Console.Out;
        StringWriter shown = new StringWriter();
        Console.SetOut(shown);
        Game.Do("show");
        Console.SetOut(output);
        Assert.Contains("Clipboard = おはよう ロボット", shown.ToString());

        // A reply without the body markers is shown as it came.
        HttpListener plain = new HttpListener();
        string address = "127.0.0.1:" + RobotStandIn.FreePort();
        plain.Prefixes.Add("http://" + address + "/");
        plain.Start();
        plain.GetContextAsync().ContinueWith(t => { t.Result.Response.OutputStream.Write(Encoding.UTF8.GetBytes("busy")); t.Result.Response.Close(); });
        Game.Do("click ComCMenu", "set IF " + address, "click IPSET", "click DCGPT", "set IF こんにちは", "click SendChat");
        plain.Close();
        Assert.Equal("busy", Game.Text("TA"));
    }

    // With nothing listening, the network-error branch leaves the screen as it was.
    [Fact]
    public void NoAnswerLeavesTheScreen()
    {
        // The port was free a moment ago and nothing listens on it, so the request fails to
        // connect and the stub reports a network error.
        string address = "127.0.0.1:" + RobotStandIn.FreePort();
        Game.Do("set IF " + address, "click IPSET", "click STestMenu", "click GetV1");
        Assert.Equal("http://" + address + "/chat?text=", Game.Text("TA"));
        Assert.Equal("コム0：ボリュームを0に設定します。", Game.Text("TSM"));
    }

    // NextPNo and BackPNo step the page with the same wrap as PAGEPlus and PAGEMINE; the text
    // follows on the next load.
    [Fact]
    public void PageNumberStepsAndWraps()
    {
        Game.Do("click DWRITE2", "click BackPNo");
        Assert.Equal(5, SavePrefsC.PAGED);
        // Two steps from 5 land on 2, so the step wraps past the top.
        Game.Do("click NextPNo", "click NextPNo");
        Assert.Equal(2, SavePrefsC.PAGED);
        Game.Do("click BackIPS", "click DWRITE");
        Assert.StartsWith("TM1,", Game.Text("TALL"));
    }
}
