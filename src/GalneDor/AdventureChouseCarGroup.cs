/*
 * Drives an adventure mode's card-group picker and level panel, plus a lazily created store of
 * chapter, level and progress data that the panel queries. The picker builds one item per card
 * group fetched from the main hall controller, highlights the chosen group and slides itself in or
 * out. AdventureData holds config lists and server progress and answers unlock, finish and lookup
 * questions by linear scans. The level panel gets its level list through SetListDataAndShowPanel,
 * fades in, reuses or creates level nodes, and fills a detail pane from the selected level's
 * Content text whenever the selection changes.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Object = UnityEngine.Object;

namespace GalneDor
{
	public class AdventureChouseCarGroup : AView
	{
		public static AdventureChouseCarGroup Instanse;

		public GameObject background;

		public GameObject cardGridLoop;

		private ScrollRect scrollRect;

		public GameObject groupItem;

		public string chouseID = "";

		public List<AdventureCarGroupItem> groupList = new List<AdventureCarGroupItem>();

		public GetUserCardGroupRes userCardRes;

		public bool isChouse;

		public int chouseIndex;

		protected override void OnInit(object data)
		{
			base.OnInit(data);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			// The static is reassigned on each enable, so it points at the most recently enabled
			// picker.
			Instanse = this;
			FindELement();
		}

		private void FindELement()
		{
			groupItem = FindChild("groupdetails");
			scrollRect = this.FindChild<ScrollRect>("background/MainChapter");
			cardGridLoop = FindChild("background/MainChapter/Viewport/Content");
			background = FindChild("background");
		}

		/// <summary>
		/// Run only after the node lookups in OnEnable; items are cloned from the groupItem
		/// template under the scroll content, and the first group is selected afterwards so exactly
		/// one item shows its image list.
		/// </summary>
		public void InitShow()
		{
			userCardRes = MainHallPanelController.Instance.userCardGroups;
			for (int i = 0; i < userCardRes.List.Count; i++)
			{
				AdventureCarGroupItem item = CreatElementWithGameObject<AdventureCarGroupItem>(Object.Instantiate(groupItem, cardGridLoop.transform));
				item.SetGroupData(userCardRes.List[i], delegate(string id)
				{
					ClickGroupButton(id);
				});
				groupList.Add(item);
			}
			chouseID = userCardRes.List[0].Id;
			ClickGroupButton(chouseID);
		}

		/// <summary>
		/// Compares by Id against every built item, so an id that matches no item hides all of
		/// their image lists while chouseID still stores it.
		/// </summary>
		public void ClickGroupButton(string groupID)
		{
			chouseID = groupID;
			for (int i = 0; i < groupList.Count; i++)
			{
				if (groupList[i].cardGroup.Id == groupID)
				{
					groupList[i].SetImgListhShow(isShow: true);
				}
				else
				{
					groupList[i].SetImgListhShow(isShow: false);
				}
			}
		}

		/// <summary>
		/// The list is cleared without destroying its objects, so this expects OutAni to have
		/// destroyed the previous items; calling it twice in a row would leave the first batch of
		/// clones in the scroll content.
		/// </summary>
		public void EnterAni()
		{
			groupList.Clear();
			IsShow = true;
			InitShow();
			background.transform.DOLocalMoveX(-300f, 0.3f).SetEase(Ease.OutBack).OnComplete(delegate
			{
			});
		}

		/// <summary>
		/// Items are destroyed only after the 0.3 s slide to -1874 finishes, so the list stays
		/// populated and visible during the motion.
		/// </summary>
		public void OutAni()
		{
			background.transform.DOLocalMoveX(-1874f, 0.3f).SetEase(Ease.OutBack).OnComplete(delegate
			{
				for (int i = 0; i < groupList.Count; i++)
				{
					Object.Destroy(groupList[i].gameObject);
				}
				groupList.Clear();
				IsShow = false;
			});
		}
	}

	/// <summary>
	/// Holds adventure configs and the player's chapter and level progress; only one instance is
	/// meant to exist, created on first GetSinglton call.
	/// </summary>
	public class AdventureData
	{
		public static AdventureData Instance;

		private List<AdventureLevelConfig> adventureLevelConfigs = new List<AdventureLevelConfig>();

		private List<AdventureChapterConfig> adventureChapterConfigs = new List<AdventureChapterConfig>();

		private List<AdventureUserChapterVo> unlockedList = new List<AdventureUserChapterVo>();

		/// <summary>
		/// Keyed by chapter id; each list holds the progress entries reported for that chapter's
		/// levels.
		/// </summary>
		private Dictionary<long, List<AdventureUserProgressVo>> chapterProgress = new Dictionary<long, List<AdventureUserProgressVo>>();

		public List<AdventureLevelConfig> AdventureLevelConfigs
		{
			get
			{
				return adventureLevelConfigs;
			}
			set
			{
				adventureLevelConfigs = value;
			}
		}

		public List<AdventureChapterConfig> AdventureChapterConfigs
		{
			get
			{
				return adventureChapterConfigs;
			}
			set
			{
				adventureChapterConfigs = value;
			}
		}

		public List<AdventureUserChapterVo> UnlockedList
		{
			get
			{
				return unlockedList;
			}
			set
			{
				unlockedList = value;
			}
		}

		public Dictionary<long, List<AdventureUserProgressVo>> ChapterProgress
		{
			get
			{
				return chapterProgress;
			}
			set
			{
				chapterProgress = value;
			}
		}

		/// <summary>
		/// Lazy creation is not locked, which is fine only while all callers run on one thread such
		/// as Unity's main thread.
		/// </summary>
		public static AdventureData GetSinglton()
		{
			if (Instance != null)
			{
				return Instance;
			}
			Instance = new AdventureData();
			return Instance;
		}

		/// <summary>
		/// Replaces, rather than appends to, a chapter's progress; an existing list object is
		/// refilled in place, so references held elsewhere see the new entries.
		/// </summary>
		public void AddUnlockProgressData(long id, IEnumerable<AdventureUserProgressVo> unlockList)
		{
			if (chapterProgress.TryGetValue(id, out var value))
			{
				value.Clear();
				value.AddRange(unlockList);
			}
			else
			{
				chapterProgress.Add(id, new List<AdventureUserProgressVo>(unlockList));
			}
		}

		public void AddUnlockData(IEnumerable<AdventureUserChapterVo> unlockList)
		{
			unlockedList.Clear();
			unlockedList.AddRange(unlockList);
		}

		/// <summary>
		/// A chapter counts as unlocked when at least one unlocked-list entry has its Id; the
		/// collected list is otherwise unused.
		/// </summary>
		public static bool checkChapterIsUnlock(AdventureChapterConfig readyCheck)
		{
			List<AdventureUserChapterVo> list = new List<AdventureUserChapterVo>();
			for (int i = 0; i < GetSinglton().UnlockedList.Count; i++)
			{
				if (GetSinglton().UnlockedList[i].ChapterId == readyCheck.Id)
				{
					list.Add(GetSinglton().UnlockedList[i]);
				}
			}
			if (list == null || list?.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses only the first matching entry, returning whether its State equals 2; no match gives
		/// false.
		/// </summary>
		public static bool checkChapterIsFinish(AdventureChapterConfig readyCheck)
		{
			List<AdventureUserChapterVo> list = new List<AdventureUserChapterVo>();
			for (int i = 0; i < GetSinglton().UnlockedList.Count; i++)
			{
				if (GetSinglton().UnlockedList[i].ChapterId == readyCheck.Id)
				{
					list.Add(GetSinglton().UnlockedList[i]);
				}
			}
			if (list == null || list?.Count == 0)
			{
				return false;
			}
			return list[0].State == 2;
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException when the chapter has no entry, so
		/// AddUnlockProgressData must have run for levelConfig.ChapterId first.
		/// </summary>
		public static bool CheckLevelIsUnlock(AdventureLevelConfig levelConfig)
		{
			List<AdventureUserProgressVo> list = GetSinglton().ChapterProgress[levelConfig.ChapterId];
			Debug.Log("progress.Count :" + list.Count);
			if (list == null || list?.Count == 0)
			{
				return false;
			}
			List<AdventureUserProgressVo> list2 = new List<AdventureUserProgressVo>();
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].LevelId == levelConfig.Id)
				{
					list2.Add(list[i]);
				}
			}
			// With no progress entry for this level, it still counts as unlocked when its
			// chapter's Type is 3; the scan keeps the last matching chapter, and with no match the
			// blank config's default Type decides.
			if (list2 == null || list2?.Count == 0)
			{
				AdventureChapterConfig adventureChapterConfig = new AdventureChapterConfig();
				for (int j = 0; j < Instance.adventureChapterConfigs.Count; j++)
				{
					if (Instance.adventureChapterConfigs[j].Id == levelConfig.ChapterId)
					{
						adventureChapterConfig = Instance.adventureChapterConfigs[j];
					}
				}
				if (adventureChapterConfig.Type == 3)
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same lookup precondition as CheckLevelIsUnlock; a level is finished when its first
		/// progress entry has State 2.
		/// </summary>
		public static bool CheckLevelIsFinish(long ChapterId, long id)
		{
			List<AdventureUserProgressVo> list = GetSinglton().ChapterProgress[ChapterId];
			if (list == null || list?.Count == 0)
			{
				return false;
			}
			List<AdventureUserProgressVo> list2 = new List<AdventureUserProgressVo>();
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].LevelId == id)
				{
					list2.Add(list[i]);
				}
			}
			if (list2 == null || list2.Count == 0)
			{
				return false;
			}
			return list2[0].State == 2;
		}

		/// <summary>
		/// Returns the first chapter whose Id matches, or null when none does.
		/// </summary>
		public static AdventureChapterConfig GetChapterByLevel(AdventureLevelConfig levelConfig)
		{
			List<AdventureChapterConfig> list = new List<AdventureChapterConfig>();
			for (int i = 0; i < GetSinglton().AdventureChapterConfigs.Count; i++)
			{
				if (GetSinglton().AdventureChapterConfigs[i].Id == levelConfig.ChapterId)
				{
					list.Add(GetSinglton().AdventureChapterConfigs[i]);
				}
			}
			if (list == null || list?.Count == 0)
			{
				return null;
			}
			return list[0];
		}

		/// <summary>
		/// Keeps config order and returns an empty list, never null, for an unknown chapter.
		/// </summary>
		public static List<AdventureLevelConfig> GetLevelByChapter(long chapterId)
		{
			List<AdventureLevelConfig> list = new List<AdventureLevelConfig>();
			for (int i = 0; i < GetSinglton().AdventureLevelConfigs.Count; i++)
			{
				if (GetSinglton().AdventureLevelConfigs[i].ChapterId == chapterId)
				{
					list.Add(GetSinglton().AdventureLevelConfigs[i]);
				}
			}
			return list;
		}
	}

	public class AdventureLevelPanelController : AView
	{
		private static readonly string preStr = "首领 - ";

		public static AdventureLevelPanelController Instance;

		private ScrollRect levelScroll;

		private Text chapterName;

		private Image raceIco;

		private Text racetype;

		private Text levelDescribe;

		private ScrollRect detailScroll;

		private GameObject detailPanel;

		private GameObject detailPrefab;

		private GameObject levelPrefab;

		private CanvasGroup mainGroup;

		private CanvasGroup describeGroup;

		/// <summary>
		/// Tracks the selected level node; changes are reported to OnLevelNodChange once
		/// InitElement registers it.
		/// </summary>
		private BasicListenerUtils<LevelNod> selectLevel = new BasicListenerUtils<LevelNod>();

		private BasicListenerUtils<TypeButton> selectType = new BasicListenerUtils<TypeButton>();

		private TypeButton detail;

		private TypeButton item;

		private List<LevelDetail> detailList = new List<LevelDetail>();

		public List<LevelNod> nodList = new List<LevelNod>();

		private List<AdventureLevelConfig> levelList = new List<AdventureLevelConfig>();

		private Text describeTitle;

		protected override void OnInit(object data)
		{
			base.OnInit(data);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
			FindElement();
			InitAction();
			selectType.Basic = null;
		}

		/// <summary>
		/// Nodes are pooled: all are hidden, only the shortfall is instantiated (5 levels with 3
		/// nodes creates 2), and the first levelList.Count nodes are reactivated and bound in
		/// order.
		/// </summary>
		public void InitElement()
		{
			MainTopPanelView.Instance.reAcList.Add("关卡", StartCloseAnime);
			for (int i = 0; i < nodList.Count; i++)
			{
				nodList[i].gameObject.SetActive(value: false);
			}
			int num = levelList.Count - nodList.Count;
			if (num > 0)
			{
				for (int j = 0; j < num; j++)
				{
					GameObject gameObject = UnityEngine.Object.Instantiate(levelPrefab, levelScroll.content);
					LevelNod item = CreateChildView<LevelNod>(gameObject);
					nodList.Add(item);
				}
			}
			// Highest Id among unlocked levels; every node gets it through SetUnlockSlider, e.g.
			// unlocked Ids 101 and 102 give 102.
			long num2 = 0L;
			for (int k = 0; k < levelList.Count; k++)
			{
				LevelNod nod = nodList[k];
				// The chapter of the first level decides for the whole list: with UnlockType 3
				// every node is shown unlocked and num2 stays 0.
				if (AdventureData.GetChapterByLevel(levelList[0]).UnlockType == 3)
				{
					nod.gameObject.SetActive(value: true);
					nod.InitData(levelList[k], isLock: false, delegate
					{
						ChouseNull(nod);
					});
					continue;
				}
				if (AdventureData.CheckLevelIsUnlock(levelList[k]) && levelList[k].Id > num2)
				{
					num2 = levelList[k].Id;
				}
				nod.gameObject.SetActive(value: true);
				nod.InitData(levelList[k], !AdventureData.CheckLevelIsUnlock(levelList[k]), delegate
				{
					ChouseNull(nod);
				});
			}
			// The listener is recreated on every InitElement call, so OnLevelNodChange is
			// registered exactly once however often the panel opens.
			selectLevel = new BasicListenerUtils<LevelNod>();
			selectLevel.AddAction(OnLevelNodChange);
			for (int l = 0; l < nodList.Count; l++)
			{
				nodList[l].SetUnlockSlider(num2);
			}
			if (levelList != null && levelList.Count > 0)
			{
				AdventureChapterConfig chapterByLevel = AdventureData.GetChapterByLevel(levelList[0]);
				if (chapterByLevel != null)
				{
					switch (chapterByLevel.RaceType)
					{
					case 1:
						racetype.text = GameStaticData.GetWordValue(598);
						break;
					case 2:
						racetype.text = GameStaticData.GetWordValue(599);
						break;
					case 3:
						racetype.text = GameStaticData.GetWordValue(600);
						break;
					case 4:
						racetype.text = GameStaticData.GetWordValue(601);
						break;
					}
					chapterName.text = chapterByLevel.Name;
					Sprite sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/adventure/publicico.ab", "raceIco_" + chapterByLevel.RaceType + ".png");
					if (sprite != null)
					{
						raceIco.sprite = sprite;
					}
				}
			}
			// Selecting the first node triggers OnLevelNodChange, which fills the detail pane for
			// it.
			ChouseNull(nodList[0]);
		}

		public void ChouseNull(LevelNod nod)
		{
			selectLevel.Basic = nod;
		}

		protected void FindElement()
		{
			levelScroll = this.FindChild<ScrollRect>("LevelScroll");
			chapterName = this.FindChild<Text>("ChapterTitle");
			raceIco = this.FindChild<Image>("raceIco");
			racetype = this.FindChild<Text>("raceType");
			levelDescribe = this.FindChild<Text>("Right/DetailPanel/Describe");
			detailScroll = this.FindChild<ScrollRect>("Right/DetailPanel/DetailScroll");
			detailPanel = FindChild("Right/DetailPanel");
			describeTitle = this.FindChild<Text>("Right/DetailPanel/Static");
			mainGroup = gameObject.GetComponent<CanvasGroup>();
			describeGroup = detailPanel.GetComponent<CanvasGroup>();
			detailPrefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/adventureprefab/LevelDescribe.prefab");
			levelPrefab = Zero.ResMgr.Ins.Load<GameObject>("ui_prefab/adventureprefab/AdventureLevel.prefab");
		}

		protected void InitAction()
		{
			item = CreateChildView<TypeButton>(FindChild("Right/Treasure"));
			item.InitAction(delegate
			{
			});
			item.OnDeSelect();
			detail = CreateChildView<TypeButton>(FindChild("Right/Detail"));
			detail.InitAction(delegate
			{
				selectType.Basic = detail;
			});
			detail.OnDeSelect();
		}

		/// <summary>
		/// When the selection changes, the previous node is deselected unless already destroyed,
		/// and the detail pane fades out then back in around a RefreshUI call; reselecting the same
		/// node only reapplies its selected look.
		/// </summary>
		private void OnLevelNodChange(LevelNod before, LevelNod after)
		{
			if (after != before)
			{
				if (before != null && !before.isDestroyed)
				{
					before?.OnDeSelect();
				}
				after?.OnSelect();
				if (after != null)
				{
					// DOComplete finishes any running fade first, so its onComplete runs before
					// this new fade's callback is attached.
					describeGroup.DOComplete();
					// A hidden pane fades with zero duration, so its refresh runs without a
					// visible delay.
					TweenSettingsExtensions.SetEase(describeGroup.DOFade(0f, describeGroup.gameObject.activeSelf ? 0.25f : 0f), Ease.OutBack).onComplete = delegate
					{
						describeGroup.gameObject.SetActive(value: true);
						TweenSettingsExtensions.SetEase(describeGroup.DOFade(1f, 0.25f), Ease.OutBack);
						RefreshUI(after);
					};
				}
				else
				{
					describeGroup.DOComplete();
					TweenSettingsExtensions.SetEase(describeGroup.DOFade(0f, 0.25f), Ease.OutBack).onComplete = delegate
					{
						describeGroup.gameObject.SetActive(value: false);
					};
				}
			}
			else
			{
				after?.OnSelect();
			}
		}

		/// <summary>
		/// Content is split on '&amp;': the first part becomes the description and each later part
		/// is split on '|' into two fields for one detail row, e.g. "Intro&amp;Hp|100&amp;Atk|20"
		/// gives "Intro" plus rows (Hp,100) and (Atk,20).
		/// </summary>
		private void RefreshUI(LevelNod nod)
		{
			for (int i = 0; i < detailList.Count; i++)
			{
				// Old detail rows are destroyed before rebuilding so rows from the previous level
				// never remain.
				detailList[i].Destroy();
			}
			detailList.Clear();
			List<string> list = nod.data.Content.Split('&').ToList();
			if (list.Count > 0)
			{
				levelDescribe.text = list[0];
				if (list.Count > 1)
				{
					for (int j = 1; j < list.Count; j++)
					{
						List<string> list2 = list[j].Split('|').ToList();
						GameObject gameObject = UnityEngine.Object.Instantiate(detailPrefab, detailScroll.content);
						LevelDetail item = CreateChildView<LevelDetail>(gameObject);
						detailList.Add(item);
						item.InitData(list2[0], list2[1]);
					}
				}
			}
			describeTitle.text = preStr + nod.data.Name;
			// Simulating the click runs detail's action, which sets selectType.Basic to the detail
			// button.
			detail.button.onClick.Invoke();
		}

		/// <summary>
		/// Switches the right pane between tabs only while a level is selected; the pane is shown
		/// only for the detail tab, otherwise hidden, and with no selected level both tabs are
		/// reset.
		/// </summary>
		private void OnTypeButtonChange(TypeButton before, TypeButton after)
		{
			if (after == before)
			{
				return;
			}
			if (selectLevel.Basic != null)
			{
				before?.OnDeSelect();
				after?.OnSelect();
				describeGroup.DOComplete();
				TweenSettingsExtensions.SetEase(describeGroup.DOFade(0f, describeGroup.gameObject.activeSelf ? 0.25f : 0f), Ease.OutBack).onComplete = delegate
				{
					if (after == null)
					{
						describeGroup.gameObject.SetActive(value: false);
					}
					else if (after == detail)
					{
						describeGroup.gameObject.SetActive(value: true);
						TweenSettingsExtensions.SetEase(describeGroup.DOFade(1f, 0.25f), Ease.OutBack);
					}
					else
					{
						detail.OnDeSelect();
						describeGroup.gameObject.SetActive(value: false);
					}
				};
			}
			else
			{
				item.OnDeSelect();
				detail.OnDeSelect();
				describeGroup.gameObject.SetActive(value: false);
			}
		}

		/// <summary>
		/// Alpha is forced to 0 before the fade so the panel always fades in from invisible, even
		/// if a close fade was running.
		/// </summary>
		public void StartShowAnime()
		{
			gameObject.SetActive(value: true);
			mainGroup.alpha = 0f;
			mainGroup.DOComplete();
			mainGroup.DOFade(1f, 0.5f);
			InitElement();
		}

		/// <summary>
		/// Hands closelevelPanel to the battle area as its completion callback, so the fade-out
		/// starts from there.
		/// </summary>
		public void StartCloseAnime(bool haveac = false)
		{
			AdventureBattleArea.Instance.CloseArea(closelevelPanel);
		}

		/// <summary>
		/// Calls CloseArea with null so the area closes without invoking this method again.
		/// </summary>
		public void closelevelPanel()
		{
			AdventureBattleArea.Instance.CloseArea(null);
			mainGroup.alpha = 1f;
			mainGroup.DOComplete();
			TweenSettingsExtensions.SetEase(mainGroup.DOFade(0f, 0.5f), Ease.OutBack).onComplete = delegate
			{
				gameObject.SetActive(value: false);
			};
		}

		/// <summary>
		/// Entry point for showing a chapter's levels: the list is replaced rather than merged,
		/// then the panel fades in and rebuilds.
		/// </summary>
		public void SetListDataAndShowPanel(IEnumerable<AdventureLevelConfig> newData)
		{
			levelList.Clear();
			levelList.AddRange(newData);
			StartShowAnime();
		}

		/// <summary>
		/// All level nodes are destroyed here, so each reopen recreates them through InitElement's
		/// shortfall loop.
		/// </summary>
		protected override void OnDisable()
		{
			base.OnDisable();
			selectLevel.Basic = null;
			selectType.Basic = null;
			for (int i = 0; i < nodList.Count; i++)
			{
				nodList[i].Destroy();
			}
			nodList.Clear();
		}
	}
}
