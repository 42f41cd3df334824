/*
 * Runs the side panel of the spectate screen that shows one chosen match. The panel controller
 * calls InitBattleInfo with a room, which fades the CanvasGroup out, fills both players and the
 * two rows of formation toggles through SetViewData, fades back in and slides the panels on screen
 * with Enter. UpdataBattleInfo refreshes only the room already shown, and Out clears it, slides
 * the panels away, then calls Enter again to show the tile view. The isPlaying and isEnter flags
 * guard the slide tweens, and the buttons pass the current room to the panel controller for
 * favouriting and watching.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    /// <summary>
    /// 观战战斗信息
    /// </summary>
    public class WatchBattleInfo : BrinoVex.AView
    {
        /// <summary>
        /// Set on each enable, so the most recently enabled panel is the one reached through
        /// Instance.
        /// </summary>
        public static WatchBattleInfo Instance;
        public GameObject leftInfo;
        public GameObject downInfo;
        public GameObject tileInfo;
        public GameObject battleInfo;
        // 战斗信息
        public Lorlania.WatchRoomItem curbattleInfo;
        public List<Toggle> cardListup = new List<Toggle>();
        public List<Toggle> cardListdown = new List<Toggle>();
        public WatchPlayerInfo pleyerup;
        public GameObject playercardup;
        public WatchPlayerInfo pleyerdown;
        public GameObject playercarddown;

        /// <summary>
        /// Static, and read by Enter and Out to place downInfo relative to the canvas height.
        /// </summary>
        public static RectTransform UICanvas;
        public Button collectBtn;
        public Text collecttxt;
        public Button lookBtn;
        public Button closeBtn;

        /// <summary>
        /// isEnter becomes true when a slide-in finishes and false when a slide-out finishes;
        /// isPlaying is true while either slide runs.
        /// </summary>
        public bool isEnter;
        public bool isPlaying;


        public CanvasGroup group;
        /// <summary>
        /// Each enable runs FindElement and InitElement again, so the card lists grow if the view
        /// is enabled more than once.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            Init();
        }
        public void Init()
        {
            FindElement();
            InitElement();
        }
    

        public void FindElement()
        {
            group = transform.GetComponent<CanvasGroup>();
            leftInfo = FindChild("leftInfo");
            tileInfo = FindChild("leftInfo/TileInfo");
            battleInfo = FindChild("leftInfo/BattleInfo");

            UICanvas = ILContent.UICanvas.GetComponent<RectTransform>();
            playercardup = FindChild("leftInfo/BattleInfo/battleinfobg/playercardup");
            // One toggle per child in hierarchy order; SetViewData indexes these lists by slot, so
            // child order decides which toggle each slot lights.
            for (int i = 0; i < playercardup.transform.childCount; i++)
            {
                cardListup.Add(playercardup.transform.GetChild(i).GetComponent<Toggle>());
            }

            playercarddown = FindChild("leftInfo/BattleInfo/battleinfobg/playercarddown");
            for (int i = 0; i < playercarddown.transform.childCount; i++)
            {
                cardListdown.Add(playercarddown.transform.GetChild(i).GetComponent<Toggle>());
            }

            pleyerup = CreatElementWithGameObject<WatchPlayerInfo>(FindChild("leftInfo/BattleInfo/Playerup"));
            pleyerdown = CreatElementWithGameObject<WatchPlayerInfo>(FindChild("leftInfo/BattleInfo/Playerdown"));
            downInfo = FindChild("downInfo");
            collectBtn = this.FindChild<Button>("downInfo/savebtn");
            collecttxt = this.FindChild<Text>("downInfo/savebtn/save");
            lookBtn = this.FindChild<Button>("downInfo/lookbtn");
            closeBtn = this.FindChild<Button>("downInfo/closeBtn");
            // The favourite button stays visible only when the cheat config flag is on.
            if (!GameStaticData.configvo.isOpenCheat)
            {
                collectBtn.gameObject.SetActive(false);
            }
        }

        public void InitElement()
        {
            // Removing listeners first keeps repeated Init calls from stacking duplicate handlers.
            collectBtn.onClick.RemoveAllListeners();
            closeBtn.onClick.RemoveAllListeners();
            lookBtn.onClick.RemoveAllListeners();
            collectBtn.onClick.AddListener(() =>
            {
                WatchCombatPanelController.Instance.SendMessage_UserFavouriteVideo(curbattleInfo);
            });
            closeBtn.onClick.AddListener(() =>
            {
                Out(null);
            });
            lookBtn.onClick.AddListener(() =>
            {
                Debug.Log("curbattleInfo.RoomId :" + curbattleInfo.RoomId);
                WatchCombatPanelController.Instance.SetWatchCombat(curbattleInfo.RoomId);
            });
        }

        /// <summary>
        /// 更新战斗信息
        /// </summary>
        public void UpdataBattleInfo(Lorlania.WatchRoomItem info)
        {
            // Ignores updates when no room is shown or when the update is for another room, so
            // list refreshes never switch the shown match.
            if (curbattleInfo != null)
            {
                if (curbattleInfo.RoomId == info.RoomId)
                {
                    InitBattleInfo(info);
                }
            }
        }

        /// <summary>
        /// 初始化战斗信息
        /// </summary>
        /// <param name="info"></param>
        public void InitBattleInfo(Lorlania.WatchRoomItem info)
        {
            // The same room is redrawn at once; a different room, or null, goes through a 0.2
            // second fade out, the data swap and a 0.2 second fade in.
            if (curbattleInfo != null)
            {
                if (curbattleInfo.RoomId == info.RoomId)
                {
                    SetViewData(info);
                    return;
                }
            }
            // SetViewData runs in the fade-out completion, so the old data stays visible until the
            // panel is transparent.
            group.DOFade(0, 0.2f).onComplete = () =>
              {
                  //更新数据
                  SetViewData(info);
                  group.DOFade(1, 0.2f);
              };
        }

        /// <summary>
        /// 设置UI数值
        /// </summary>
        public void SetViewData(Lorlania.WatchRoomItem info)
        {
            // Stored before the null check, so passing null also clears the current room and Enter
            // then shows the tile view.
            curbattleInfo = info;
            if (curbattleInfo != null)
            {
                pleyerup.InitData(curbattleInfo.Players[0]);
                pleyerdown.InitData(curbattleInfo.Players[1]);
                //读取上下阵型棋子信息
                List<int> upcards = new List<int>();//上阵型
                List<int> downcards = new List<int>();//下阵型
                for (int i = 0; i < curbattleInfo.SquareFieldSite.Count; i++)
                {
                    // Site values 101 to 110 go to the upper row and 201 to 210 to the lower row;
                    // any other value is skipped.
                    if (curbattleInfo.SquareFieldSite[i] > 100 && curbattleInfo.SquareFieldSite[i] < 111)
                    {
                        upcards.Add(curbattleInfo.SquareFieldSite[i]);
                    }
                    else
                    if (curbattleInfo.SquareFieldSite[i] > 200 && curbattleInfo.SquareFieldSite[i] < 211)
                    {
                        downcards.Add(curbattleInfo.SquareFieldSite[i]);
                    }
                }
                // All toggles are cleared first so slots lit for a previous room do not carry
                // over.
                for (int i = 0; i < cardListup.Count; i++)
                {
                    cardListup[i].isOn = false;
                }
                for (int i = 0; i < cardListdown.Count; i++)
                {
                    cardListdown[i].isOn = false;
                }
                for (int i = 0; i < upcards.Count; i++)
                {
                    // Subtracting the row base gives the toggle index, e.g. 103 lights
                    // cardListup[2] and 207 lights cardListdown[6].
                    cardListup[upcards[i] - 101].isOn = true;
                }
                for (int i = 0; i < downcards.Count; i++)
                {
                    cardListdown[downcards[i] - 201].isOn = true;
                }
                Debug.Log("++++++++++++  UserFavouriteVideoHandler  is error +++++++++" + (curbattleInfo.IsFavourite == 0 ? "收藏" : "取消收藏"));

                // The label offers adding when IsFavourite is 0 and removing otherwise.
                collecttxt.text = curbattleInfo.IsFavourite == 0 ? "收藏" : "取消收藏";
                Enter(null);

            }
            else
            {
                Enter(null);
            }
        }

        /// <summary>
        /// 进入观战
        /// </summary>
        public void Enter(System.Action ac)
        {
            // Blocks a new slide-in while one is running from the exited state; once entered,
            // Enter runs again and replays the tween to the same place.
            if (isPlaying == true && isEnter == false)
            {
                return;
            }
            isPlaying = true;
            if (curbattleInfo != null)
            {

                battleInfo.gameObject.SetActive(true);
                tileInfo.gameObject.SetActive(false);
                leftInfo.transform.DOLocalMoveY(0, 0.5f).SetEase(Ease.InOutQuart).onComplete = () =>
                  {
                      isEnter = true;
                      isPlaying = false;
                  };
                // With a canvas 1080 high, downInfo moves to local Y -420; the tile branch leaves
                // downInfo where it is.
                downInfo.transform.DOLocalMoveY(-UICanvas.rect.height / 2 + 120, 0.5f).SetEase(Ease.InOutQuart);
            }
            else
            {
                battleInfo.gameObject.SetActive(false);
                tileInfo.gameObject.SetActive(true);
                leftInfo.transform.DOLocalMoveY(0, 0.5f).SetEase(Ease.InOutQuart).onComplete = () =>
                {
                    isEnter = true;
                    isPlaying = false;
                };
            }

        }
        /// <summary>
        /// 退出观战
        /// </summary>
        public void Out(System.Action ac)
        {
            // Blocks Out while a tween started from the entered state is still running, including
            // an earlier Out.
            if (isPlaying == true && isEnter == true)
            {
                return;
            }
            isPlaying = true;
            // Clearing the room before the tween makes the Enter in the completion callback take
            // the tile branch.
            curbattleInfo = null;
            downInfo.transform.DOLocalMoveY(-UICanvas.rect.height, 0.5f).SetEase(Ease.InOutQuart);
            // Only leftInfo's completion resets the flags and re-enters; downInfo's tween to minus
            // the canvas height has no callback.
            leftInfo.transform.DOLocalMoveY(1080, 0.5f).SetEase(Ease.InOutQuart).onComplete = () =>
            {
                isEnter = false;
                isPlaying = false;
                Enter(null);
            };
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public void UpdateAni()
        {

        }
      
    }
}
