using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartWatchTestTool
{
    /// <summary>
    /// 主窗口类
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 委托定义
        /// <summary>
        /// 显示文本字符串委托
        /// </summary>
        public delegate void DelegateShowStr(string str);

        /// <summary>
        /// 显示文件传输进度委托
        /// </summary>
        public delegate void DelegateFileProgress(int value);

        /// <summary>
        /// 文件发送数据委托
        /// </summary>
        public delegate Boolean DelegateFileSendData(int msgID, byte[] msgBody, int bodyLen);

        /// <summary>
        /// 接收数据帧委托
        /// </summary>
        public delegate void DelegateRecvFrame(byte[] bytes, int length);

        /// <summary>
        /// 显示设备列表委托
        /// </summary>
        public delegate void DelegateShowDevList(ComboBox devBox, List<string> devStr);

        /// <summary>
        /// 显示hex数据委托
        /// </summary>
        public delegate void DelegateShowHex(byte[] bytes, int offset, int length);

        /// <summary>
        /// 显示文本框内容委托
        /// </summary>
        public delegate void DelegateShowInTxtBox(TextBox txtBox, string showStr);
        #endregion
    }
}
