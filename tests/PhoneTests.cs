/*
 * Runs the call buttons of the phone tab twice, once with AG control unchecked and once with it
 * checked. role is the text the tool is expected to print for that choice in every call event.
 */
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class PhoneTests
    {
        [Theory]
        [InlineData(false, "角色：HF；")]
        [InlineData(true, "角色：AG；")]
        public void CallControl(bool agControl, string role)
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Check("ChkPhoneIsAgCtrl", agControl);
                tool.Set("TxtPhoneNumber", "");
                tool.Click("BtnPhoneDial");
                // An empty number is expected to produce only the prompt for a number.
                tool.WaitLog("请输入电话号码");
                tool.Click("BtnPhoneRedial");
                // A redial before any call is expected to be answered with a failure status.
                tool.WaitLog("[RSP-Status:Failure");

                tool.Set("TxtPhoneNumber", "13800138000");
                tool.Click("BtnPhoneDial");
                // Each call event repeats the role, the direction, the number with its length 11,
                // and an empty name.
                string call = role + "方向：拨号；号码(11):13800138000；名字(0):；";
                tool.WaitLog("(拨打电话)", "(电话开始)" + call, "(电话接通)" + call);
                tool.Click("BtnPhoneHungUp");
                tool.WaitLog("(挂断电话)", "(电话挂断)" + call);
                // Clearing the log lets the redial's start and connect events be told apart from
                // those of the first dial.
                tool.ClearLog();
                tool.Click("BtnPhoneRedial");
                tool.WaitLog("(末号回拨)", "(电话开始)" + call, "(电话接通)" + call);
                tool.Click("BtnPhoneAccept");
                tool.Click("BtnPhoneReject");
                tool.WaitLog("(接听电话)", "(拒接电话)", "(电话挂断)" + call);

                tool.Click("BtnPhoneHungupWait");
                tool.Click("BthPhoneActiveWait");
                tool.Click("BtnPhoneResumeWait");
                // Each of the three hold actions logs its own text, followed by a hold event and a
                // resume event for the same call.
                tool.WaitLog("(呼叫保持):拒绝等待，保持激活", "(呼叫保持):接通等待，挂起激活", "(呼叫保持):挂断激活，恢复等待",
                    "(呼叫保持)" + call, "(电话恢复)" + call);
            }
        }
    }
}
