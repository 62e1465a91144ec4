/*
 * Turns chosen window messages into a parameterless OnMessage event. The form's WndProc feeds
 * every message to Listen, and a match is logged and raises the event.
 */
using System.Windows.Forms;
using LanriVo;

namespace EvriTro
{
    public class MessageListener
    {
        /// <summary>
        /// Only message number 1077 is matched. Any number added here also raises OnMessage.
        /// </summary>
        private int[] ListeningMessages = new int[] { 1077 };

        public event MessageEventHandler OnMessage;
        private void ReciveMessage(ref System.Windows.Forms.Message msg)
        {
            string description = string.Format("Recive Message : Msg={0} ; WParam = {1} ; LParam = {2}", msg.Msg, msg.WParam, msg.LParam);
            SysLog.Trace(description);
            if (OnMessage != null)
            {
                OnMessage();
            }
        }
        /// <summary>
        /// The loop stops at the first match, so one message raises the event at most once.
        /// </summary>
        public void Listen(ref System.Windows.Forms.Message msg)
        {
            for (int i = 0; i < ListeningMessages.Length; ++i)
            {
                if (ListeningMessages[i] == msg.Msg)
                {
                    ReciveMessage(ref msg);
                    break;
                }
            }
        }
    }
}
