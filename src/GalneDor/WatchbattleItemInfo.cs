/*
 * Fills one cell of the room grid. On enable it finds the type and round labels, wraps the two
 * player child objects as player info views and hooks the cell's background button to pass its
 * room to the panel controller. InitData writes the match type label, the round and both players.
 */
using UnityEngine.UI;

namespace GalneDor
{
    public class WatchbattleItemInfo : BrinoVex.AView
    {
        public Text battleType;
        public Text battleRound;
        public WatchPlayerInfo Playerleft;
        public WatchPlayerInfo PleyRight;

        public Button chouseBtn;
        public Lorlania.WatchRoomItem curdata;

        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }
        public void Init()
        {
            FindElement();
            InitElement();
        }

      

        public void FindElement()
        {
            battleType = this.FindChild<Text>("CombatType");
            battleRound = this.FindChild<Text>("CombatRound");
            chouseBtn = this.FindChild<Button>("bg");
            Playerleft = CreatElementWithGameObject<WatchPlayerInfo>(FindChild("PlayerInfoleft"));
            PleyRight = CreatElementWithGameObject<WatchPlayerInfo>(FindChild("PlayerInforight"));
        }

        public void InitElement()
        {
            chouseBtn.onClick.AddListener(
                ()=> {
                    // Nothing happens on click before InitData has stored a room.
                    if (curdata != null)
                    {
                        WatchCombatPanelController.Instance.ChouseRoomInfo(curdata);
                    }
                }
                );
        }

        public void InitData(Lorlania.WatchRoomItem data)
        {
            curdata = data;
            if (curdata != null)
            {
               
                // Only types 0, 1, 8, 9 and 19 set a label; any other type leaves the previous
                // text in place.
                switch (curdata.MatchType)
                {
                    case "0":
                        battleType.text = "普通匹配";
                        break;
                    case "1":
                        battleType.text = "天梯匹配";
                        break;
                    case "8":
                        battleType.text = "好友对战";
                        break;
                    case "9":
                        battleType.text = "普通匹配AI";
                        break;
                    case "19":
                        battleType.text = "人机对战";
                        break;
                }
               
                // Round 5 gives 第5回合.
                battleRound.text = "第"+ curdata.Round+ "回合";
                // Players[0] goes to the left view and Players[1] to the right.
                Playerleft.InitData(curdata.Players[0]);
                PleyRight.InitData(curdata.Players[1]);
            }
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

    }
}
