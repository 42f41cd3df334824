/*
 * Shows a popup that either offers a share string for copying or takes a pasted string and hands
 * it on as a card group import. OnInit finds the child elements and wires the buttons.
 * SetPopuImport or SetPopuExport then sets the mode, texts and field state and fades the popup in.
 * The close, left and right buttons all end in StartHideAni when they close the popup.
 */
using System;
using DG.Tweening;
using LitJson;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor;

public class ImportAndExportPopuView : AView
{
	public CanvasGroup canvasBg;

	private TextMeshProUGUI headTxt;

	private Text subtitleTxt;

	private TMP_InputField inputGroup;

	public Button closeBtn;

	private Button RightBut;

	private TextMeshProUGUI RightTxt;

	private Button LeftBut;

	private TextMeshProUGUI leftTxt;

	/// <summary>
	/// SetPopuExport sets this to true and SetPopuImport sets it to false. The right button reads
	/// it on each click, so one of those methods must run before the popup is used.
	/// </summary>
	private bool isexport;

	private string ShardMsgStr;

	private Sequence quenceShowAni;

	private Sequence quenceHideAni;

	protected override void OnInit(object data)
	{
		base.OnInit(data);
		FindElement();
		ElementInit();
	}

	public void FindElement()
	{
		canvasBg = base.gameObject.GetComponent<CanvasGroup>();
		// closeBtn is the Button on this view's own object, not a child found by path.
		closeBtn = base.gameObject.GetComponent<Button>();
		headTxt = FindChild<TextMeshProUGUI>("HeadTxt");
		subtitleTxt = FindChild<Text>("Subtitle");
		inputGroup = FindChild<TMP_InputField>("InputGroup");
		RightBut = FindChild<Button>("ReightBut");
		RightTxt = FindChild<TextMeshProUGUI>("ReightBut/ReftBut");
		LeftBut = FindChild<Button>("LeftBut");
		leftTxt = FindChild<TextMeshProUGUI>("LeftBut/leftTxt");
	}

	public void ElementInit()
	{
		closeBtn.onClick.AddListener(delegate
		{
			AudioDeviceData.PalyAudioEffect("10", "3");
			StartHideAni();
		});
		RightBut.onClick.AddListener(delegate
		{
			if (isexport)
			{
				GUIUtility.systemCopyBuffer = ShardMsgStr;
			}
			else if (inputGroup.text.Trim().Length > 0)
			{
				// Input that is empty or only whitespace skips this branch and reaches the final
				// else, which returns without hiding, so the popup stays open.
				string text = inputGroup.text.Trim();
				string text2 = inputGroup.text.Trim();
				try
				{
					text2 = PublicGizpUtils.Instance.GetStringByString(text);
					Debug.Log("The exportStr is:  " + text2);
				}
				catch (Exception ex)
				{
					// If the conversion throws, an error popup is shown and the handler returns
					// early, so this popup stays open with the input kept.
					PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(528), null, null, GameStaticData.GetWordValue(527), 4, false);
					Debug.LogError(ex.Message);
					return;
				}
				GetShareCardGroupRes getShareCardGroupRes = GetShareCardGroupRes.Parser.ParseJson(text2);
				Debug.Log("分享卡组：GetShareCardGroupHandler111:  " + JsonMapper.ToJson(getShareCardGroupRes.ToString()));
				// The converted text must parse to a result with a non-empty Tech. Either outcome
				// then falls through to StartHideAni.
				if (string.IsNullOrEmpty(getShareCardGroupRes.Tech))
				{
					PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(528), null, null, GameStaticData.GetWordValue(527), 4, false);
				}
				else
				{
					// Passes the trimmed input as it was typed, not the converted text2.
					MainHallPanelController.Instance.SureInputCardGroupClick(text);
				}
			}
			else
			{
				return;
			}
			StartHideAni();
		});
		LeftBut.onClick.AddListener(delegate
		{
			StartHideAni();
		});
	}

	public void SetPopuImport()
	{
		ShardMsgStr = "";
		isexport = false;
		headTxt.text = GameStaticData.GetWordValue(464);
		subtitleTxt.text = GameStaticData.GetWordValue(467);
		leftTxt.text = GameStaticData.GetWordValue(465);
		inputGroup.text = "";
		inputGroup.enabled = true;
		RightTxt.text = GameStaticData.GetWordValue(461);
		StartShowAni();
	}

	public void SetPopuExport(string str)
	{
		ShardMsgStr = str;
		isexport = true;
		headTxt.text = GameStaticData.GetWordValue(463);
		subtitleTxt.text = GameStaticData.GetWordValue(468);
		leftTxt.text = GameStaticData.GetWordValue(465);
		inputGroup.text = str;
		inputGroup.enabled = false;
		RightTxt.text = GameStaticData.GetWordValue(591);
		StartShowAni();
	}

	public void StartShowAni()
	{
		if (quenceShowAni != null)
		{
			quenceShowAni.Kill();
		}
		if (quenceHideAni != null)
		{
			quenceHideAni.Kill();
		}
		quenceShowAni = DOTween.Sequence();
		// Alpha is reset to 0 so each show fades in over the full 0.3 seconds, even if a hide was
		// cut off midway. IsShow turns true at once.
		canvasBg.alpha = 0f;
		IsShow = true;
		quenceShowAni.Join(canvasBg.DOFade(1f, 0.3f).SetEase(Ease.InQuart));
		quenceShowAni.Play();
	}

	public void StartHideAni()
	{
		if (quenceShowAni != null)
		{
			quenceShowAni.Kill();
		}
		if (quenceHideAni != null)
		{
			quenceHideAni.Kill();
		}
		quenceHideAni = DOTween.Sequence();
		quenceHideAni.Join(canvasBg.DOFade(0f, 0.3f).SetEase(Ease.InQuart));
		// IsShow clears only after the fade ends. If StartShowAni kills this sequence first, the
		// callback never runs.
		quenceHideAni.AppendCallback(delegate
		{
			IsShow = false;
		});
		quenceHideAni.Play();
	}
}
