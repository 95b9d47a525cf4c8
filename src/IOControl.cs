/*
 * Keeps one static serial port for an external device and uses its RTS line as an amplifier power
 * switch, with RTS high meaning off and low meaning on. Open must succeed before
 * SwitchSpeakerPower has any effect, and Close or a failed Open leaves the port null.
 */
using System;
using System.IO.Ports;

namespace AirTime
{
    /// <summary>
    /// 外部機器制御クラス
    /// </summary>
    internal class IOControl
    {
        static SerialPort port;

        /// <summary>
        /// ポートを開く
        /// </summary>
        /// <param name="portNum">USB-シリアルポート番号</param>
        /// <returns></returns>
        public static bool Open(int portNum)
        {
            string s;

            try
            {
                // Closing first lets Open be called again to switch ports without leaving the old
                // one held.
                Close();

                // Port number 3 gives the name COM3.
                port = new SerialPort(string.Format("COM{0}", portNum));
                port.RtsEnable = true;
                port.DtrEnable = true;

                port.Open();

                return true;

            }
            catch (Exception ex)
            {
                s = "外部機器制御用ポートが使用できません\n"
                    + "使用するデバイスが接続されているか確認して下さい。\n"
                    + ex.Message;
                VallanexLibrary.ApplicationMessage.ShowErrorMessage(s);

                port = null;
                return false;
            }
        }

        /// <summary>
        /// ポートを閉じる
        /// </summary>
        public static void Close()
        {
            if (port != null && port.IsOpen == true)
            {
                // Raising RTS before closing leaves the amplifier in its off state.
                port.RtsEnable = true;
                port.DtrEnable = true;
                port.Close();
                port = null;
            }
        }

        /// <summary>
        /// アンプ電源のON/OFF
        /// </summary>
        /// <param name="on">ON:true, OFF:false</param>
        public static void SwitchSpeakerPower(bool on)
        {
            if (port != null && port.IsOpen == true)
            {
                port.RtsEnable = !on;
            }
        }
    }
}
