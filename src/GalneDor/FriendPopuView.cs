/*
 * A singleton popup that switches between three panels: searching for a player, answering queued
 * friend requests, and trade notices. A search sends a SearchFriend message and waits for
 * SetFindFriendData to bring back the result. Requests are stepped through messVoList by
 * clickIndex. Each agree or refuse sends one UpdateAddFriendRequest, and StartSetSysMess then
 * shows the next request or hides the popup and restarts polling in FriendView. Trade states come
 * from InitTradePopuView, whose timers share the cor field. Show and hide are DOTween fades of the
 * CanvasGroup alpha.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DG.Tweening;
using Google.Protobuf;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendPopuView : AView
    {
	    /// <summary>
	    /// Set on every OnEnable, so it points at the most recently enabled instance.
	    /// </summary>
	    public static FriendPopuView Instance;
	    public CanvasGroup canvasBg;
	    public GameObject findPopuGo;
	    public GameObject addPopuGo;
	    public GameObject tradePopuGo;
	    public Button closeBtn;
	    public Text popuTxt;
	    public GameObject fdFindGo;
	    public Button findBtn;
	    public InputField findInput; 
	    public GameObject nofindGo; 
	    public GameObject friendMesBg;
	    public CircleImage HandImg;
	    public Button addBtn;
	    public Text nameTxt;
	    public Text stateTxt;
	    public GameObject addsendGo;
	    public Button agreeBtn;
	    public Button refuseBtn;
	    public CircleImage addHandImg;
	    public Text addnameTxt; 
	    public Text addstateTxt; 
	    public GameObject tradeingGo;
	    public GameObject tradeEndGo;
	    public Button tradeEndSureBtn;
	    public GameObject tradeRemidGo;
	    public TextMeshProUGUI remidTxt;
	    public Button tradeAgreeBtn;
	    public Button tradeCancelBtn;
	    public Text cancelTimeTxt;
	    public GameObject tradeAskGo;
	    public Text tradeAskTxt;
	    /// <summary>
	    /// First user from the latest search result, or null after a search that found nobody;
	    /// addBtn reads its Status and Username.
	    /// </summary>
	    public User otherMess;
	    /// <summary>
	    /// The request now on screen; IsAgreeAddFriendSendMessage takes the reply's UserName from
	    /// it.
	    /// </summary>
	    public SysMessageVo messVo;
	    public List<SysMessageVo> messVoList=new List<SysMessageVo>();
	    /// <summary>
	    /// True while a search is in flight or an agree reply has just been sent. It blocks repeat
	    /// agree taps and is cleared when the next request is shown, when a search result arrives,
	    /// or when the hide fade finishes.
	    /// </summary>
	    public bool isClick;
	    /// <summary>
	    /// Number of requests answered in the current batch, which is also the index of the next
	    /// one to show.
	    /// </summary>
	    private int clickIndex=0;
	    /// <summary>
	    /// Passed as the last argument to every SetPopupWindows call in this view.
	    /// </summary>
	    private string tianStr = GameStaticData.GetWordValue(289);
		protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
			// Set up on the first enable only: the popup is shown again for every notice.
			if (tradeAgreeBtn != null) return;
			// FindElement must come first because ElementInit attaches listeners to the references
			// it fills in.
			FindElement();
			ElementInit();
		}
     
        public void FindElement()
        {
	        Debug.Log("1111111111111111111111111111friendpopu");
	        canvasBg = GetComponent<CanvasGroup>();
	        findPopuGo = FindChild("popuBg");
	        addPopuGo = FindChild("addPopuBg");
	        tradePopuGo = FindChild("tradePopuBg");
	        // closeBtn is the Button on the root object itself, so a tap on the backdrop acts as
	        // close.
	        closeBtn = this.gameObject.GetComponent<Button>();
	        popuTxt = FindChild<Text>("popuBg/popuTxt");
	        fdFindGo = FindChild("popuBg/friendFind");
	        findBtn= FindChild<Button>("popuBg/friendFind/SeekBut");
	        findInput= FindChild<InputField>("popuBg/friendFind/SeekInput");
	        nofindGo = FindChild("popuBg/friendFind/nofind");
	        friendMesBg = FindChild("popuBg/friendFind/friendMessBg");
	        HandImg = FindChild<CircleImage>("popuBg/friendFind/friendMessBg/HandImg");
	        addBtn= FindChild<Button>("popuBg/friendFind/friendMessBg/AddFriendAffarmBut");
	        nameTxt= FindChild<Text>("popuBg/friendFind/friendMessBg/NickNameTxt");
	        stateTxt= FindChild<Text>("popuBg/friendFind/friendMessBg/GameState");
	        addsendGo= FindChild("popuBg/friendFind/addSendGo");
	        agreeBtn= FindChild<Button>("addPopuBg/friendFind/agreeBtn");
	        refuseBtn= FindChild<Button>("addPopuBg/friendFind/refuseBtn");
	        addHandImg= FindChild<CircleImage>("addPopuBg/friendFind/friendMessBg/HandImg");
	        addnameTxt= FindChild<Text>("addPopuBg/friendFind/friendMessBg/NickNameTxt");
	        addstateTxt= FindChild<Text>("addPopuBg/friendFind/friendMessBg/GameState");
	        tradeingGo= FindChild("tradePopuBg/tradeing");
	        tradeEndGo= FindChild("tradePopuBg/tradeEnd");
	        tradeEndSureBtn = FindChild<Button>("tradePopuBg/tradeEnd/sureBtn");
	        tradeRemidGo = FindChild("tradePopuBg/tradeRemid");
	        remidTxt = FindChild<TextMeshProUGUI>("tradePopuBg/tradeRemid/Scroll View/Viewport/Content");
	        tradeAgreeBtn = FindChild<Button>("tradePopuBg/tradeRemid/agreeBtn");
	        tradeCancelBtn = FindChild<Button>("tradePopuBg/tradeRemid/cancelBtn");
	        cancelTimeTxt = FindChild<Text>("tradePopuBg/tradeRemid/cancelBtn/timeText");
	        tradeAskGo = FindChild("tradePopuBg/tradeAsk");
	        tradeAskTxt = FindChild<Text>("tradePopuBg/tradeAsk/Text"); 
			
        }

        public void ElementInit()
        {
	        // With the request panel up, close only re-runs StartSetSysMess without answering, so
	        // the popup hides only once clickIndex has reached the list size. With the trade
	        // reminder up, close declines the trade. Otherwise it deactivates at once, with no
	        // fade.
	        closeBtn.onClick.AddListener(() =>
	        {
		        if (addPopuGo.activeSelf == true)
		        {
			        StartSetSysMess();
		        }
		        else if (tradeRemidGo.activeSelf == true)
		        {
			        ClickFriendTrade(false);
		        }

		        else
		        {
			        isClick = false;
			        this.gameObject.SetActive(false);
		        }
	        });
	        findBtn.onClick.AddListener(() =>
	        {
		        Debug.Log("查找好友");
		        // A search is sent only for non-blank text with no spaces that passes the
		        // sensitive-word check; input such as "ab c" is cleared instead.
		        if (findInput.text.Trim().Length > 0 && findInput.text.IndexOf(' ') == -1 && GameStaticData.IsSensitiveWord(findInput.text)==false)
		        {
			        nofindGo.SetActive(false);
			        isClick = true;
			        SearchFriend rmdFriend =new SearchFriend();
			        rmdFriend.SearchKey = findInput.text;
			        MainNetController.Ins.SendMessage("SearchFriendHandler", rmdFriend, rmdFriend.ToByteArray());
			        addsendGo.SetActive(false);
		        }
		        else
		        {
			        findInput.text = "";
		        }
	        });
	        addBtn.onClick.AddListener(() =>
	        {
		       
				string str;
		        // Status "0" is treated as offline and "1" as online; any other value gets the
		        // no-strangers message.
		        if (otherMess.Status=="0")
		        {
			        Debug.Log("用户已离线，不能添加为好友");
			        str = GameStaticData.GetWordValue(290);
			        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null,tianStr);	
		        }
		        else if (otherMess.Status=="1")
		        {
			        // frienddic is keyed by username, so an existing friend gets a message instead
			        // of a request.
			        if (MainHallPanelController.Instance.frienddic.ContainsKey(otherMess.Username))
			        {
				        Debug.Log("该用户已经为好友，不能再次添加为好友");
				        str = GameStaticData.GetWordValue(291);
				        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null,tianStr);	
			        }
			        else
			        {
				        AddFriendRequest rmdFriend =new AddFriendRequest();
				        rmdFriend.UserName = otherMess.Username;
				        MainNetController.Ins.SendMessage("AddFriendHandler", rmdFriend, rmdFriend.ToByteArray());
			        }
		        }
		        else
		        {
			        Debug.Log("用户已禁止陌生人添加为好友");
			        str = GameStaticData.GetWordValue(292);
			        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null,tianStr);	
		        }
		       
		        // The result card is hidden after every branch, so each add attempt needs a new
		        // search.
		        friendMesBg.SetActive(false);
	        });
	        agreeBtn.onClick.AddListener(() =>
	        {
		        if (isClick==true)
		        {
			        return;
		        }
				// clickIndex moves forward before the reply, but the reply still uses messVo, the
				// request on screen. For example, with two requests, agreeing sets the index to 1
				// and shows the second. Refusing that one makes it 2, equal to Count, so the list
				// is cleared and the popup hides.
				clickIndex+=1;
		        isClick = true;
		        IsAgreeAddFriendSendMessage(true);
		        StartSetSysMess();
	        });
	        // Refuse has no isClick guard, so each tap advances clickIndex and sends another
	        // reply while a request is left.
	        refuseBtn.onClick.AddListener(() =>
	        {
		        // Stops extra refuse taps once every request in the list has been answered.
		        if (clickIndex >= messVoList.Count)
		        {
			        return;
		        }
				clickIndex+=1;
		        IsAgreeAddFriendSendMessage(false);
		        StartSetSysMess();
	        });
	        tradeEndSureBtn.onClick.AddListener(() =>
	        {
	           // Fades out and hands control back to FriendView to leave the trade.
	           StartHideAni();
	           FriendView.Instance.CloseTradeAndOpenCharView();
	        });
	        tradeAgreeBtn.onClick.AddListener(() =>
	        {
		        ClickFriendTrade(true);
	        });
	        tradeCancelBtn.onClick.AddListener(() =>
	        {
		        ClickFriendTrade(false);
	        });
        }
        public void ClickFriendTrade(bool isAgree)
        {
	        // The countdown is stopped first so it cannot fire its automatic decline after the
	        // player has chosen.
	        CloseTimer();
	        SendFriendTradeState(isAgree);
        }
        public void IsAgreeAddFriendSendMessage(bool isAgree)
        {
	        UpdateAddFriendRequest friendRe =new UpdateAddFriendRequest();
	        if (isAgree==true)
	        {
		        // Type 1 means accept and 0 means refuse.
		        friendRe.Type = 1;			
	        }
	        else
	        {
		        friendRe.Type = 0;
	        }
	        friendRe.UserName = messVo.UserName;
	        Debug.Log("messVo.UserName:"+messVo.UserName);
	        Debug.Log("updataAdd:"+friendRe.ToString());
	        MainNetController.Ins.SendMessage("UpdateAddFriendRequestHandler", friendRe, friendRe.ToByteArray());
        }
        //进入交易
        public void InitTradePopuView(int index,string strContent="")
        {
	        AudioDeviceData.PalyAudioEffect("9","3");//音效
	        findPopuGo.SetActive(false);
	        addPopuGo.SetActive(false);
	        tradePopuGo.SetActive(true);
	        // The close button is disabled so the trade panel can only be left through its own
	        // buttons or timers. Index 1 shows the reminder with a 10-second countdown that
	        // declines on its own, 2 shows trade in progress, 3 shows trade ended, and any other
	        // value shows the waiting panel with a 22-second expiry.
	        closeBtn.enabled = false;
	        CloseTimer();//接收只有一方进入时
	        if (index==1)//交易提示
	        {
		        tradeAskGo.SetActive(false);
		        tradeingGo.SetActive(false);
		        tradeEndGo.SetActive(false);
		        tradeRemidGo.SetActive(true);
		        remidTxt.text = strContent;
		        cancelTimeTxt.text = "取消（10）";
		        // The counter is reset before the coroutine starts, so each reminder counts down
		        // from the full 10.
		        triggeredTimes = 10;
		        cor=StartCoroutine(Time_count());
	        }
	        else if (index==2)//交易中
	        {
		        tradeAskGo.SetActive(false);
		        tradeingGo.SetActive(true);
		        tradeEndGo.SetActive(false);
		        tradeRemidGo.SetActive(false);
	        }
	        else if (index==3)//交易结束
	        {
		        tradeAskGo.SetActive(false);
		        tradeingGo.SetActive(false);
		        tradeEndGo.SetActive(true);
		        tradeRemidGo.SetActive(false);
	        }
	        else//交易未结束
	        {
		        tradeAskGo.SetActive(true);
		        tradeingGo.SetActive(false);
		        tradeEndGo.SetActive(false);
		        tradeRemidGo.SetActive(false);
		        tradeAskTxt.text = "等待对方确认邀请……";
		        // Stored in cor so CloseTimer can stop the wait if the other side answers first.
		        cor=StartCoroutine(Time_Askcount());
	        }
	        
	        StartShowAni();
        }

        public void CloseTradeAskView()
        {
	        tradePopuGo.SetActive(false);
	        CloseTimer();//接收只有一方进入时
	        tradeAskGo.SetActive(false);
	        StartHideAni();
        }
        private Coroutine cor;

        public IEnumerator Time_Askcount()
        {
	        // Reached only if CloseTimer did not stop the coroutine first. It clears the trade
	        // flags in MainHallPanelController and the relation view, closes the panel and shows
	        // an expiry message.
	        yield return new  WaitForSeconds(22);//交易请求到期
	        MainHallPanelController.Instance.isFriendTrade = false;
	        FriendView.Instance.relationView.isClickAsk = false;
	        FriendView.Instance.relationView.SetFriendLineState("hide");     
	        CloseTradeAskView();
	        string str = GameStaticData.GetWordValue(293);
	        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null,tianStr);	
        }
        private  int triggeredTimes=10;
        /// <summary>
        /// Every second the counter drops and the label is rewritten. Starting from 10, the tenth
        /// tick reaches 0 and calls ClickFriendTrade(false), which declines the trade; the loop
        /// then ends.
        /// </summary>
        public IEnumerator Time_count()
        {
	        while (triggeredTimes > 0)
	        {
		        yield return new  WaitForSeconds(1);
		        triggeredTimes--;						
		        cancelTimeTxt.text ="取消（"+ triggeredTimes.ToString()+"）";
		        if (triggeredTimes == 0)
		        {
			        ClickFriendTrade(false);//取消交易
		        }
	        }
        }

        private void CloseTimer()
        {
	        // Stops whichever timer coroutine was started last, from either the reminder or the
	        // waiting panel.
	        if (cor!=null)
	        {
		        StopCoroutine(cor);
	        }
        }
        
        //发送对方交易状态
        public void SendFriendTradeState(bool isSure)
        {
	        // The trade reply itself is sent by FriendView.
	        FriendView.Instance.SendFriendTradeState(isSure);
        }
        /// <summary>
        /// index 1 opens search. Any other index shows incoming requests from messagevo, with the
        /// close button disabled. clickIndex is reset before StartSetSysMess runs, click state is
        /// reset after it, and the trade panel is forced off.
        /// </summary>
        public void Init(int index,List<SysMessageVo> messagevo=null)
        {
	        if (index == 1)
	        {
		        findInput.text = "";
		        closeBtn.enabled = true;
		        findPopuGo.SetActive(true);
		        addPopuGo.SetActive(false);
	        }
	        else
	        {
				Debug.Log("messagevo:"+messagevo);
		        findPopuGo.SetActive(false);
		        addPopuGo.SetActive(true);
		        closeBtn.enabled = false;
		        // The caller's list object is kept, not copied, so the Clear in StartSetSysMess
		        // also empties it. When index is not 1, messagevo must be non-null because
		        // StartSetSysMess reads its Count.
		        messVoList = messagevo;
		        clickIndex = 0;
				StartSetSysMess();
	        }

	        isClick = false;
	        clickIndex = 0;
	        nofindGo.SetActive(false);
	        CloseTimer();//接收只有一方进入时
	        tradePopuGo.SetActive(false);
	        friendMesBg.SetActive(false);
	        addsendGo.SetActive(false);
	        StartShowAni();
        }
        private Sequence quenceShowAni;
		private Sequence quenceHideAni;

        public void StartSetSysMess()
        {
        
	        // An empty list matches at index 0, so Init with no requests hides at once and
	        // restarts polling.
	        if (clickIndex==messVoList.Count)
	        {
		        messVoList.Clear();
		        StartHideAni();
		        FriendView.Instance.StartPollAgain();
		       
	        }
	        else
	        {
		        // Shows the next request. isClick is cleared here so agree works again for it.
		        SysMessageVo messagevo = messVoList[clickIndex];
		        Debug.Log("The sysmessagevo  is:  "+messagevo.UserName);
		        SetSysMessData(messagevo);
		        isClick = false;
	        }
        }

        public bool IsIntgerger(string str)
        {
	        // The pattern matches strings made only of digits, including the empty string.
	        // "100123" passes and "12a" fails; the callers' length checks reject strings that are
	        // too short.
	        string pattern = @"^\d*$";
	        return Regex.IsMatch(str, pattern);
	        
        }
        //设置系统消息
        public void SetSysMessData(SysMessageVo messagevo)
        {
	        messVo = messagevo;
	        // Head ids that contain non-digits or have fewer than 6 characters, such as "123", are
	        // replaced by the fixed default, written back into the message.
	        if (IsIntgerger(messagevo.HeadPicture)==false||messagevo.HeadPicture.Length<6)
	        {
		        messagevo.HeadPicture = "100080";
	        }
	        // The sprite is loaded from the head bundle by the id plus ".png".
	        addHandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", messagevo.HeadPicture+".png");
	        addnameTxt.text = messagevo.NickName;
	        isClick = false;
        }

        public void SetFindFriendData(SearchFriendRes searchRes=null)
        {
	        isClick = false;
	        addsendGo.SetActive(false);
	        if (searchRes!=null)
	        {
		        // Only the first entry of the result list is shown; a null result shows the
		        // not-found text instead.
		        otherMess = searchRes.List[0];          
		        InitFindData(true);
	        }
	        else
	        {
		        otherMess = null;
		        InitFindData(false);
	        }
        }

        public void InitFindData(bool isHave)
        {
	        if (isHave==true)
	        {
		        nofindGo.SetActive(false);
		        friendMesBg.SetActive(true);
		        nameTxt.text = otherMess.Name;
		        if (IsIntgerger(otherMess.Bz)==false||otherMess.Bz.Length<6)
		        {
			        otherMess.Bz = "100080";
		        }
		        HandImg.sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", otherMess.Bz+".png");
		        // int.Parse throws if Status is not numeric. 1 shows online in green, and any
		        // other number shows offline in gray.
		        if (int.Parse(otherMess.Status)==1)//在线
		        {
			        stateTxt.text = "在线";
			        stateTxt.color = Color.green;
		        }
		        else//离线
		        {
			        stateTxt.text = "离线";
			        stateTxt.color = Color.gray;
		        }
	        }
	        else
	        {
		        friendMesBg.SetActive(false);
		        nofindGo.SetActive(true);		       
	        }
        }

        public void StartShowAni()
        {
	        // Both sequences are killed, so a pending hide callback cannot reset isClick or IsShow
	        // after the popup has been shown again.
	        if (quenceShowAni != null)
	        {
		        quenceShowAni.Kill();
	        }

	        if (quenceHideAni != null)
	        {
		        quenceHideAni.Kill();
	        }
	        quenceShowAni = DOTween.Sequence();
	        // Alpha starts at 0 and fades to 1 over 0.5 seconds.
	        canvasBg.alpha=0f;
	        IsShow=true;
	        quenceShowAni.Join(canvasBg.DOFade(1, 0.5f).SetEase(Ease.OutCirc));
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
	        quenceHideAni.Join(canvasBg.DOFade(0, 0.5f).SetEase(Ease.OutCirc));
	        // Runs only once the 0.5-second fade completes, and not at all if StartShowAni kills
	        // the sequence first. Hiding leaves the GameObject active; only alpha and IsShow
	        // change.
	        quenceHideAni.AppendCallback(() =>
	        {
		        isClick = false;
		        IsShow=false;
      
	        });
	        quenceHideAni.Play();
        }
        /// <summary>
        /// These lifecycle overrides only forward to the base view; setup happens in OnEnable.
        /// </summary>
        protected override void OnInit(object data)
        {
	        base.OnInit(data);

        }
        protected override void OnDisable()
		{
			base.OnDisable();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}
    }
}
