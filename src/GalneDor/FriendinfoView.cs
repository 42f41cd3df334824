/*
 * Shows another player's profile card. SetUserInforData fills in the nickname, level, head images
 * and up to three badge icons from a GetFriendInfoRes, and StartShowView and StartHideView fade
 * the card's CanvasGroup in and out. Pressing a badge image shows its description box at that
 * image's position and releasing hides it, using the badge ids that SetUserInforData stored.
 * FindElement and ElementInit run on each OnEnable.
 */
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
	public class FriendinfoView : AView
	{
		public static FriendinfoView Instance;
		public CanvasGroup AniBgCanvas;
		public Image headImg;
		public Image sheadImg;
		public Image bigBadgeImg;
		public Image leftBadgeImg;
		public Image rightBadgeImg;
		/// <summary>
		/// Badge ids read by the press handlers. Each is overwritten only when its badge field is
		/// non-empty and non-zero.
		/// </summary>
		int badge1 = 0;
		int badge2 = 0;
		int badge3 = 0;
		public RectTransform describeBox;
		public Text describe;

		public Text userNameTxt_phone;
		public Text levelTxt_phone;
		public int badegeIndex = 0;
		protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
			FindElement();
			ElementInit();
		}
		public void FindElement()
		{
			AniBgCanvas = gameObject.GetComponent<CanvasGroup>();
			headImg = this.FindChild<Image>("leftmiddle/headImg");
			userNameTxt_phone = this.FindChild<Text>("leftmiddle/gameobjectBg/namebg/userName");
			levelTxt_phone = this.FindChild<Text>("leftmiddle/gameobjectBg/namebg/smallbg/Image/levelTxt");
			sheadImg = this.FindChild<Image>("leftmiddle/gameobjectBg/namebg/smallbg/smallhead/Image");
			bigBadgeImg = this.FindChild<Image>("leftmiddle/gameobjectBg/right/onebadgeImg");
			leftBadgeImg = this.FindChild<Image>("leftmiddle/gameobjectBg/right/twebadgeImg");
			rightBadgeImg = this.FindChild<Image>("leftmiddle/gameobjectBg/right/threebadgeImg");
			describeBox = this.FindChild<RectTransform>("leftmiddle/gameobjectBg/right/DescribeBox");
			describe = this.FindChild<Text>("leftmiddle/gameobjectBg/right/DescribeBox/Text");
		}

		

		public void ElementInit()
		{
			UIEventListener Ubigbadge = bigBadgeImg.gameObject.AddComponent<UIEventListener>();
			UIEventListener Uleftbadge = leftBadgeImg.gameObject.AddComponent<UIEventListener>();
			UIEventListener Urightbadge = rightBadgeImg.gameObject.AddComponent<UIEventListener>();
			// The badge image's anchoredPosition is copied directly onto describeBox, so the box
			// appears at the pressed badge.
			Ubigbadge.onPointerDown +=(p)=> {
				ShowDescribe(badge1, bigBadgeImg.rectTransform.anchoredPosition);
			};

			Uleftbadge.onPointerDown += (p) =>
			{
				ShowDescribe(badge2, leftBadgeImg.rectTransform.anchoredPosition);
			};
			Urightbadge.onPointerDown += (p) =>
			{
				ShowDescribe(badge3, rightBadgeImg.rectTransform.anchoredPosition);
			};
			Ubigbadge.onPointerUp += (p) =>
			{
				describeBox.gameObject.SetActive(false);
			};
			Uleftbadge.onPointerUp += (p) =>
			{
				describeBox.gameObject.SetActive(false);
			};
			Urightbadge.onPointerUp += (p) =>
			{
				describeBox.gameObject.SetActive(false);
			};
		}
		public bool IsIntgerger(string str)
		{
			string match = "^\\d*$";
			return System.Text.RegularExpressions.Regex.IsMatch(str, match);
		}
		public void SetUserInforData(GetFriendInfoRes otherInfo)
		{
			// IsShow is set false here; StartShowView is what turns it back on with the fade.
			IsShow = false;
			string level;
			UserInfoModel.Instance.GetFighterLevelConfigByLevel(otherInfo.Level, out level);

			userNameTxt_phone.text =  otherInfo.NickName;
			int this_exp_min;
			// The shown level comes from the experience value, falling back to "1" when
			// GetLevelByExp returns no config.
			LevelExpConfig cfg  = UserInfoModel.Instance.GetLevelByExp(otherInfo.Exp,out this_exp_min);
			if (null != cfg)
			{
				levelTxt_phone.text = cfg.level.ToString();
			}
			else
			{
				levelTxt_phone.text = "1";
			}
			// The same picture-id rule as in the chat view: non-numeric or shorter than six
			// characters falls back to "100080" in both the small and big bundles.
			if (!IsIntgerger(otherInfo.HeadPicture) || otherInfo.HeadPicture.Length < 6)
			{
				sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", "100080.png");
				headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", "100080.png");
			}
			else
			{  
				sheadImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", otherInfo.HeadPicture + ".png");
				headImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headbigcoin.ab", otherInfo.HeadPicture + ".png");
			}
			
			// All three badge images are hidden first; each is shown again only when its field
			// parses to a non-zero id, which then selects the icon from propItemConfigDic.
			CloseAllBadge();
			//查看徽章
			if (null !=otherInfo.UserBadgeSelect)
			{
				if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge1)&& int.Parse(otherInfo.UserBadgeSelect.Badge1)!=0)
				{

					badge1 = int.Parse(otherInfo.UserBadgeSelect.Badge1);
					bigBadgeImg.gameObject.SetActive(true);
					bigBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge1].icon + ".png");
				}

				

				if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge2) && int.Parse(otherInfo.UserBadgeSelect.Badge2) != 0)
				{
					badge2 = int.Parse(otherInfo.UserBadgeSelect.Badge2);
					leftBadgeImg.gameObject.SetActive(true);
					leftBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge2].icon + ".png");
				}

				if (!string.IsNullOrEmpty(otherInfo.UserBadgeSelect.Badge3) && int.Parse(otherInfo.UserBadgeSelect.Badge3) != 0)
				{
					badge3 = int.Parse(otherInfo.UserBadgeSelect.Badge3);
					rightBadgeImg.gameObject.SetActive(true);
					rightBadgeImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[badge3].icon + ".png");
				}
			}
			else
            {
				bigBadgeImg.gameObject.SetActive(false);
				leftBadgeImg.gameObject.SetActive(false);
				rightBadgeImg.gameObject.SetActive(false);
			}
		}
		/// <summary>
		/// Current fade sequences. Each Start method kills both before building a new one, so a
		/// show and a hide never run at once.
		/// </summary>
		Sequence quenceShowAni;
		Sequence quenceHideAni;
		public void StartShowView()
		{
			if (quenceShowAni != null)
				quenceShowAni.Kill(false);
			if (quenceHideAni != null)
				quenceHideAni.Kill(false);
			quenceShowAni = DOTween.Sequence();
			IsShow = true;
			AniBgCanvas.gameObject.SetActive(true);
			AniBgCanvas.alpha = 0;
			// Fades from 0 to 1 over 0.5 s with InQuart easing, so most of the change happens near
			// the end.
			quenceShowAni.Join(AniBgCanvas.DOFade(1, 0.5f).SetEase(Ease.InQuart));
			quenceShowAni.Play();
		}

		/// <summary>
		/// Fades to 0 over 0.5 s, then sets IsShow false and calls ac if one was given. Because
		/// earlier sequences are killed without completing, a hide cut short by another call never
		/// runs its callback.
		/// </summary>
		public void StartHideView(System.Action ac = null)
		{
			float time = 0.5f;
			if (quenceShowAni != null)
				quenceShowAni.Kill(false);
			if (quenceHideAni != null)
				quenceHideAni.Kill(false);
			quenceHideAni = DOTween.Sequence();
			AniBgCanvas.gameObject.SetActive(true);
			quenceHideAni.Join(AniBgCanvas.DOFade(0, time));
			quenceHideAni.AppendCallback(() =>
			{
				IsShow = false;
				if (ac != null)
					ac();
			});
			quenceHideAni.Play();
		}

		public void CloseAllBadge()
		{
			bigBadgeImg.gameObject.SetActive(false);
			leftBadgeImg.gameObject.SetActive(false);
			rightBadgeImg.gameObject.SetActive(false);
		}

		/// <summary>
		/// Moves the box to pos and fills it with the description found under itemId in
		/// propItemConfigDic.
		/// </summary>
		public void ShowDescribe(int itemId, Vector2 pos)
		{
			describeBox.gameObject.SetActive(true);
			describeBox.anchoredPosition = pos;
			PropItemConfig cfg = GameStaticData.propItemConfigDic[itemId];
			describe.text = cfg.description;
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
