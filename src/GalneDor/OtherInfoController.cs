/*
 * Shows another player's profile: name, level and level progress, rank stars, head images and up
 * to three chosen badges, with fade and slide animations for opening and closing. On enable the
 * panel loads a phone or desktop prefab, chosen by GameStaticData.configvo.isPhoneShow. It then
 * looks up that variant's child widgets by path and stores itself in the static Instance.
 * SetUserInforData fills the widgets from a GetFriendInfoRes and parks the bottom strip out of
 * place, so StartShowView can animate the panel in. StartHideView fades the panel out and runs an
 * optional callback at the end. Both DOTween sequences are kept in fields, so each new animation
 * can kill the other.
 */
using Lorlania;
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class OtherInfoController : AView
    {
        /// <summary>
        /// Overwritten on every OnEnable, so it points at the panel that was enabled last.
        /// </summary>
        public static OtherInfoController Instance;


        /// <summary>
        /// Full-panel overlay that both animations fade, and that each one turns off when it
        /// finishes.
        /// </summary>
        public CanvasGroup AniBgCanvas;


        public Image headImg;
        public TextMeshProUGUI userNameTxt;
        public TextMeshProUGUI levelTxt;
        public Slider lvSlider;
        public Image sheadImg;

        public Toggle star1;
        public Toggle star2;
        public Toggle star3;
        public TextMeshProUGUI rankTxt;

        public TextMeshProUGUI seasonTxt;

        public GameObject nobigbadgeGo;
        public GameObject noleftbadgeGo;
        public GameObject norightbadgeGo;

        public Image bigBadgeImg;
        public Image leftBadgeImg;
        public Image rightBadgeImg;

        //手机
        public Text userNameTxt_phone;
        public Text levelTxt_phone;
        public Image fourbadgeImg;


        public Text levelTxt1;

        public RectTransform BottomRect;
        public Image handImage;
        public GameObject personalPanel;

        public int badegeIndex;

        /// <summary>
        /// The open and close sequences. Each Start method kills both before building a new one, so
        /// only one animation drives AniBgCanvas at a time.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;

            LoadResources();
            FindElement();
            ElementInit();
        }

        public override void LoadResources()
        {
            base.LoadResources();
            UnityEngine.Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++"); 
            GameObject go = null;
            // Both variants are in the same bundle and differ only in prefab name. The child paths
            // in FindElement must match whichever variant is loaded.
            if (GameStaticData.configvo.isPhoneShow)
            {
                go = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "OtherInfoPanel_phone"+ ".prefab");
            }
            else
            {
                go = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "OtherInfoPanel" + ".prefab");
            }
            Instantiate(go);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            // The phone prefab has no stars, rank text, season text, placeholder badges, bottom
            // strip or hand image, so those fields stay unassigned in phone mode. Every use of
            // them below is guarded by isPhoneShow. The phone-only name, level and small head
            // widgets are likewise used only in phone branches.
            if (GameStaticData.configvo.isPhoneShow)
            {
                headImg = FindChild<Image>("personalPanel/leftmiddle/headImg");
                userNameTxt_phone = FindChild<Text>("personalPanel/leftmiddle/gameobjectBg/userName");
                levelTxt_phone = FindChild<Text>("personalPanel/leftmiddle/gameobjectBg/smallbg/Image/levelTxt");
                lvSlider = FindChild<Slider>("personalPanel/leftmiddle/gameobjectBg/LvSlider");
                sheadImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/smallbg/smallhead/Image");
                bigBadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/onebadgeImg");
                leftBadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/twebadgeImg");
                rightBadgeImg = FindChild<Image>("personalPanel/leftmiddle/gameobjectBg/right/threebadgeImg");
            }
            else
            {
                headImg = FindChild<Image>("personalPanel/leftmiddle/headImg");
                userNameTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/userName");
                levelTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/levelTxt");
                lvSlider = FindChild<Slider>("personalPanel/leftmiddle/LvSlider");
                star1 = FindChild<Toggle>("personalPanel/leftmiddle/left/star1");
                star2 = FindChild<Toggle>("personalPanel/leftmiddle/left/star2");
                star3 = FindChild<Toggle>("personalPanel/leftmiddle/left/star3");
                rankTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/left/rankTxt");
                seasonTxt = FindChild<TextMeshProUGUI>("personalPanel/leftmiddle/left/seasonTxt");

                nobigbadgeGo = FindChild("personalPanel/leftmiddle/right/nobigbadgeGo");
                noleftbadgeGo = FindChild("personalPanel/leftmiddle/right/noleftbadgeGo");
                norightbadgeGo = FindChild("personalPanel/leftmiddle/right/norightbadgeGo");
                bigBadgeImg = FindChild<Image>("personalPanel/leftmiddle/right/bigbadgeImg");
                leftBadgeImg = FindChild<Image>("personalPanel/leftmiddle/right/leftbadgeImg");
                rightBadgeImg = FindChild<Image>("personalPanel/leftmiddle/right/rightbadgeImg");
                BottomRect = FindChild<RectTransform>("bottom");
                handImage = FindChild<Image>("bottom/HandRollImg/HandImg");
            }
            personalPanel = FindChild("personalPanel");
        }

        public void ElementInit()
        {

        }

        public bool IsIntgerger(string str)
        {
            // The pattern also matches an empty string, so a caller that needs a real number must
            // also check the length, as SetUserInforData does.
            string pattern = @"^\d*$";
            //  ^ 定义字符串的开始位置 
            //    \d 匹配数字字符的正则表达式  等效于 [0-9]. 
            //  * 匹配前面的子表达式任意次
            //  $ 定义字符串的结束位置
            return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
        }



        /// <summary>
        /// Turns on the first starNum star toggles in order: 2 sets star1 and star2 on and leaves
        /// star3 off. All three are cleared first, so any value outside 0 to 3 leaves every star
        /// off. Does nothing in phone mode, where the toggles are never found.
        /// </summary>
        public void SetRankStar(int starNum)
        {
            if (!GameStaticData.configvo.isPhoneShow)
            {
                star1.isOn = star2.isOn = star3.isOn = false;
                switch (starNum)
                {
                    case 0:
                        break;
                    case 1:
                        star1.isOn = true;
                        break;
                    case 2:
                        star1.isOn = star2.isOn = true;
                        break;
                    case 3:
                        star1.isOn = star2.isOn = star3.isOn = true;
                        break;
                }
            }
        }

        public void SetUserInforData(GetFriendInfoRes otherInfo)
        {
            // Marks the panel hidden and parks the bottom strip at y -230, so StartShowView can
            // slide it up to 0.
            IsShow = false;
            SetBottomPos();
            string varame = "0";
            // The out parameter brings back the star count as a string, which is parsed straight
            // into SetRankStar. The returned config supplies the rank name, which only desktop
            // shows.
            FighterLevelConfig fighterLevelConfig = UserInfoModel.Instance.GetFighterLevelConfigByLevel(otherInfo.Level, out varame);
            SetRankStar(int.Parse(varame));
            if (GameStaticData.configvo.isPhoneShow)
            {
                userNameTxt_phone.text = otherInfo.NickName;
            }
            else
            {
                rankTxt.text = fighterLevelConfig.Name;
                userNameTxt.text = otherInfo.NickName;
            }
            int curPlayerLv = 0;
            LevelExpConfig levelExpConfig = UserInfoModel.Instance.GetLevelByExp(otherInfo.Exp, out curPlayerLv);
            if (levelExpConfig != null)
            {
                if (GameStaticData.configvo.isPhoneShow)
                {
                    levelTxt_phone.text = levelExpConfig.level.ToString();
                }
                else
                {
                    levelTxt.text = levelExpConfig.level.ToString();
                }
                // The float casts stop the division from truncating: a value of 30 against an exp
                // of 120 gives 0.25, where integer division would give 0.
                lvSlider.value = (float)curPlayerLv / (float)levelExpConfig.exp;
            }
            else
            {
                // Without a level config the panel falls back to showing level 1 with an empty
                // bar.
                if (GameStaticData.configvo.isPhoneShow)
                {
                    levelTxt_phone.text = "1";
                }
                else
                {
                    levelTxt.text = "1";
                }
                lvSlider.value = 0f;
            }

            // A head picture name is used only if it is all digits and at least six characters
            // long. Anything else, including an empty string, falls back to the default sprite
            // name. Both layouts load the same name from the big head bundle, plus a second bundle
            // that depends on the layout.
            if (IsIntgerger(otherInfo.HeadPicture) && otherInfo.HeadPicture.Length >= 6)
            {
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    handImage.sprite = ResMgr.Ins.Load<Sprite>("playerhand.ab", otherInfo.HeadPicture + ".png");
                }
                else
                {
                    sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", otherInfo.HeadPicture + ".png");
                }
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", otherInfo.HeadPicture + ".png");
            }
            else
            {
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    handImage.sprite = ResMgr.Ins.Load<Sprite>("playerhand.ab", "100080.png");
                }
                else
                {
                    sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", "100080.png");
                }
                headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", "100080.png");
            }
            // Hides every badge image and placeholder first, so badges from a player shown earlier
            // never remain.
            CloseAllBadge();
            if (otherInfo.UserBadgeSelect != null)
            {
                // Each badge slot is handled on its own. A non-empty, non-zero ID shows its image,
                // using the icon named by the prop item config for that ID. An empty or "0" slot
                // stays hidden with no placeholder, because placeholders are turned on only when
                // the whole selection is null.
                if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge1) && int.Parse(otherInfo.UserBadgeSelect.Badge1) != 0)
                {
                    int badgeID = int.Parse(otherInfo.UserBadgeSelect.Badge1);
                    bigBadgeImg.gameObject.SetActive(true);
                    bigBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badgeID].icon + ".png");
                }
                if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge2) && int.Parse(otherInfo.UserBadgeSelect.Badge2) != 0)
                {
                    int badgeID = int.Parse(otherInfo.UserBadgeSelect.Badge2);
                    leftBadgeImg.gameObject.SetActive(true);
                    leftBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badgeID].icon + ".png");
                }
                if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge3) && int.Parse(otherInfo.UserBadgeSelect.Badge3) != 0)
                {
                    int badgeID = int.Parse(otherInfo.UserBadgeSelect.Badge3);
                    rightBadgeImg.gameObject.SetActive(true);
                    rightBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badgeID].icon + ".png");
                }
            }
            else
            {
                // With no selection at all, desktop shows all three empty-badge placeholders.
                // Phone keeps the images hidden, which CloseAllBadge has already done.
                if (GameStaticData.configvo.isPhoneShow)
                {
                    bigBadgeImg.gameObject.SetActive(false);
                    leftBadgeImg.gameObject.SetActive(false);
                    rightBadgeImg.gameObject.SetActive(false);
                }
                else
                {
                    nobigbadgeGo.SetActive(true);
                    noleftbadgeGo.SetActive(true);
                    norightbadgeGo.SetActive(true);
                }
            }
        }

        public void SetBottomInitPos()
        {
            // Puts the bottom strip back at its shown position with no animation; desktop only.
            if(!GameStaticData.configvo.isPhoneShow)
            BottomRect.anchoredPosition = new Vector2(0, 0);
        }

        public void SetBottomPos()
        {
            if (!GameStaticData.configvo.isPhoneShow)
                BottomRect.anchoredPosition = new Vector2(0, -230f);
        }

        public void StartShowView()
        {
            // Killing both sequences first, without completing them, drops any pending hide
            // callback, so it cannot run after the panel has started opening.
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            // IsShow turns true right away, before the animation has finished.
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1f;
            // Timeline: the overlay fades from 1 to 0 over 0.5 s. On desktop the bottom strip
            // starts at 0.2 s and slides to y 0 while fading in over 0.3 s, so it also ends at 0.5
            // s. The appended callback runs after the longest of these, at 0.5 s, and turns the
            // overlay off.
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InExpo));
            if (!GameStaticData.configvo.isPhoneShow)
            {
                quenceShowAni.Insert(0.2f, BottomRect.DOAnchorPosY(0f, 0.3f).SetEase(Ease.OutBack));
                quenceShowAni.Insert(0.2f, BottomRect.GetComponent<CanvasGroup>().DOFade(1, 0.3f));
            }
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);

            });
            quenceShowAni.Play();
        }

        /// <summary>
        /// Fades the overlay in over 0.5 s, then turns it off, sets IsShow to false and calls ac.
        /// If another show or hide starts first, this sequence is killed and ac is never called.
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            float time = 0.5f;
            if (quenceShowAni != null)
                quenceShowAni.Kill();
            if (quenceHideAni != null)
                quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0f;

            quenceHideAni.Join(AniBgCanvas.DOFade(1, time));
            if (!GameStaticData.configvo.isPhoneShow)
            {
                // These two tweens run on their own and are not part of quenceHideAni. Killing the
                // sequence does not stop them, and the callback does not wait for them; they end
                // within 0.35 s, before the callback at 0.5 s.
                BottomRect.DOAnchorPosY(-230f, 0.35f).SetEase(Ease.OutBack);
                BottomRect.GetComponent<CanvasGroup>().DOFade(0, 0.1f);
            }
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// Called before the badges are filled in. The placeholders exist only in the desktop
        /// layout.
        /// </summary>
        public void CloseAllBadge()
        {
            if (!GameStaticData.configvo.isPhoneShow)
            {
                nobigbadgeGo.SetActive(false);
                noleftbadgeGo.SetActive(false);
                norightbadgeGo.SetActive(false);
            }
            bigBadgeImg.gameObject.SetActive(false);
            leftBadgeImg.gameObject.SetActive(false);
            rightBadgeImg.gameObject.SetActive(false);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
