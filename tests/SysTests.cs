/*
 * Runs each system button against an answering Line.Watch peer and waits for its log lines:
 * version text, reboot response then ready event, power-off response, and heartbeat on and off
 * with their change events. ClearLog after the version step keeps its serial-0 lines out of later
 * waits.
 */
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class SysTests
    {
        [Fact]
        public void VersionRebootPowerOffAndHeartbeat()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnSysVersion");
                tool.WaitLog("Send[CMD]<Sys><0>(获取版本号)", "库版本号（1.2.0.3),协议版本号（1.1.0),应用版本号（2.1.0.5)");
                tool.ClearLog();
                tool.Click("BtnSysReboot");
                tool.WaitLog("Recv[RSP]<SYS><1>(系统重启)", "Recv[EVT]<SYS><1>(系统就绪)");
                tool.Click("BtnSysPowerOff");
                tool.WaitLog("Recv[RSP]<SYS><2>(系统关机)");
                tool.Click("BtnSysStartHeart");
                tool.WaitLog("(打开心跳):操作-打开心跳；间隔-3s", "(心跳改变)：状态-心跳打开", "(心跳握手)");
                tool.Click("BtnSysCloseHeart");
                tool.WaitLog("操作-关闭心跳；", "(心跳改变)：状态-心跳关闭");
            }
        }
    }
}
