using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// One chat bubble of the other side's (left-hand) player, bound to a pooled bubble object of a chat window:
    /// the message and the time it was sent.
    /// </summary>
    public class OtherChat : AView
    {
        /// <summary> Width of the bubble text in the small trade-chat window. </summary>
        private const float minChatWidth = 260f;

        public Text chatTxt;
        public Text timeTxt;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            chatTxt = FindChild<Text>("chatBg/chatTxt");
            timeTxt = FindChild<Text>("timeTxt");
        }

        /// <summary>
        /// time is either shown as given or, when it is a millisecond timestamp, as month-day
        /// hour:minute.
        /// </summary>
        public void SetData(string chat, string time)
        {
            chatTxt.text = chat;
            long ms;
            if (long.TryParse(time, out ms) && ms > 100000000000L)
            {
                DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms).ToLocalTime();
                timeTxt.text = date.ToString("MM-dd HH:mm");
            }
            else
            {
                timeTxt.text = time;
            }
        }

        /// <summary>
        /// Narrows the bubble to the small trade-chat window.
        /// </summary>
        public void SetSizeDeltaOfMinChat()
        {
            RectTransform rect = chatTxt.GetComponent<RectTransform>();
            rect.sizeDelta = new Vector2(minChatWidth, rect.sizeDelta.y);
        }
    }
}
