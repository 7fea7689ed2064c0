/*
 * Drives the audio tab against the watch on a pty line by clicking each button in turn and waiting
 * for the decoded request and reply text in the log. The steps run in order on one window because
 * later replies depend on earlier ones. The song index, the play mode and the volume carry over
 * from click to click.
 */
using Xunit;

namespace SmartWatchTestTool.Tests
{
    public class AudioTests
    {
        [Fact]
        public void EachButtonsReplyIsDecoded()
        {
            using (Line line = Line.Watch())
            using (Tool tool = new Tool())
            {
                tool.Open();
                tool.Click("BtnAudioStartPlay");
                // Starting play is expected to report channel Play and the first song, index 0.
                tool.WaitLog("(播放开始)", "(状态变化):通道-Play; 状态-开始", "(歌曲切换):通道-Play; 索引-0; 名字:(UTF8编码)Morning.mp3");
                tool.Click("BtnAudioGetPlayState");
                tool.WaitLog("(获取音频状态)通道-Play; 状态:开始");
                tool.Click("BtnAudioPlayNext");
                tool.WaitLog("(播放下一曲)", "索引-1; 名字:(UTF8编码)River.mp3");
                tool.Click("BtnAudioPlayPrev");
                // Two steps back from index 1 are expected to land on index 2, Night.mp3, so the
                // song list wraps around.
                tool.Click("BtnAudioPlayPrev");
                tool.WaitLog("(播放上一曲)", "索引-2; 名字:(UTF8编码)Night.mp3");
                tool.Click("BtnAudioGetFileName");
                tool.Click("BtnAudioGetSongName");
                tool.Click("BtnAudioGetPlayTime");
                tool.Click("BthAudioGetPlayProg");
                // Progress is matched only up to its prefix because the value changes while the
                // song plays.
                tool.WaitLog("(获取歌曲名称):文件-(UTF8编码)Night.mp3", "(获取歌手名字):歌手-(UTF8编码)Cleo", "(获取播放时长):时长-1时2分5秒", "(获取播放进度):通道-Play; 进度-");

                tool.Click("BtnAudioGetPlayMode");
                tool.Click("BtnAudioSetPlayMode");
                tool.WaitLog("(获取播放模式):顺序播放", "(设置播放模式):顺序播放", "(设置播放模式)\r\n");

                tool.Select("CmbAudVolType", "耳机音量");
                tool.Click("BtnAudioGetCurVol");
                tool.Click("BtnAudioVolInc");
                tool.Click("BtnAudioVolDec");
                tool.Click("BtnAudioSetCurVol");
                // The volume reads 50 before the increase, and the change event that follows is
                // expected to report 60.
                tool.WaitLog("(获取系统音量):类型-耳机音量; 音量-50", "(音量变化):类型-耳机音量; 音量-60", "(音量自增设置)", "(音量自减设置)",
                    "(设置系统音量)通道-Unknown; 音量-60");

                tool.Click("BtnAudioStartReport");
                tool.WaitLog("(进度上报开启)", "(进度变化):通道-Play; 进度-");
                tool.Click("BtnAudioCloseReport");
                tool.WaitLog("(关闭进度上报)");
                tool.Click("BtnAudioClosePlay");
                tool.WaitLog("(播放暂停)", "(状态变化):通道-Play; 状态-暂停");
                tool.Click("BtnAudioGetPlayState");
                // Once paused, the state query is expected to read 结束 rather than the 开始 seen at
                // the start.
                tool.WaitLog("(获取音频状态)通道-Play; 状态:结束");
            }
        }
    }
}
