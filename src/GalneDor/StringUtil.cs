/*
 * Holds one Button and reports every change to Listener as (old, new), even when the same value or
 * null is assigned. Both constructors assign before any Listener can be attached, so the first
 * assignment notifies no one. Reset later reports (old, null).
 */
using System;
using UnityEngine.UI;

namespace GalneDor
{
    public class StringUtil
    {
        private Button cardOpenNum;
        public Action<Button, Button> Listener;
        public Button CardOpenNum
        {
            get { return cardOpenNum; }
            set
            {
                var beforeValue = cardOpenNum;
                cardOpenNum = value;
                Listener?.Invoke(beforeValue, cardOpenNum);
            }
        }

        public StringUtil()
        {
            CardOpenNum = null;
        }

        public StringUtil(Button str)
        {
            CardOpenNum = str;
        }

        public void Reset()
        {
            CardOpenNum = null;
        }
    }
}
