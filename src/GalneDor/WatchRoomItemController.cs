/*
 * Wraps one room entry. On each enable it finds the watch button and the room, player and type
 * labels, and adds a click listener that checks the stored room. InitData stores a room and shows
 * the entry when it is non-null, and Refresh clears it and hides the entry.
 */
using UnityEngine.UI;
using BrinoVex;
namespace GalneDor
{
    /// <summary>
    /// 房间
    /// </summary>
    public class WatchRoomItemController : AView
    {


        public Button WatchCombatBtn;

        public Text RoomID;

        public Text Players;

        public Text CombatType;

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
            WatchCombatBtn = this.FindChild<Button>("WatchCombatBtn");
            RoomID = this.FindChild<Text>("RoomID");
            Players = this.FindChild<Text>("Players");
            CombatType = this.FindChild<Text>("CombatType");
        }

        public void InitElement()
        {

            //布置观战按鈕
            WatchCombatBtn.onClick.AddListener(() =>
            {
                if (curdata == null)
                {
                    return;
                }
            });
        
    }

        public void InitData(Lorlania.WatchRoomItem data)
        {
            // A null room is stored, but the entry's active state is left as it was.
            curdata = data;
            if(curdata!=null)
            {
                gameObject.SetActive(true);             

            }
               
        }




        public void Refresh()
        {
            // Clearing curdata makes the button's listener return at once until new data arrives.
            curdata = null;
            gameObject.SetActive(false);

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
