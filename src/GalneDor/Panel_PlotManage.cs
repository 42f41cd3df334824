/*
 * Plays a list of SpecialEvents one at a time as narration, side dialogue or fight dialogue,
 * advancing on clicks. SetPlotData stores the list and shows index 0. SetNextData routes each
 * event by its Type to SetPlot, SetDialogue or SetDialogue_Fight, which create, reuse or retire
 * child panels cloned from template transforms. A click either finishes the current typewriter or,
 * once isComplete is set, moves to the next index; past the last event, WinHide fades the view
 * out, runs the callback and destroys it. Panel_Plot shares isComplete by setting it through
 * SetComplete when its text finishes.
 */
using System.Collections.Generic;
using System;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 剧情对话管理器
    /// </summary>
    public class Panel_PlotManage : AView
    {
        /// <summary>
        /// Typing rate read by both Panel_Plot and Panel_Dialogue from this static rather than from
        /// their own fields.
        /// </summary>
        public static float charsPerSecond = 8f;

        public static float showAnim = 0.8f;

        /// <summary>
        /// Type of the shown event (0, 1 or 2), which OnClick uses to pick the panel to stop.
        /// </summary>
        int currShowType;

        int currIndex;

        /// <summary>
        /// Key of the background currently shown. An equal key skips reloading, and HideBackImg
        /// clears it.
        /// </summary>
        string currBackImgPath = "";

        SpecialEvent currSpecialEvent;

        int infoNum = 1;

        Action event_click;

        AdventureSpecialEventResponse dataList;

        Transform tran_btn;

        Transform tran_img_back;

        Transform tran_plot;

        Transform tran_list_dialogue;

        Transform tran_list_dialogue_f;

        Transform tran_dialogueItem;

        Transform tran_dialogueItem_f;

        CanvasGroup canvasGroup;

        CanvasGroup canvasGroup_dia;

        CanvasGroup canvasGroup_dia_f;

        Image img_back;

        Image currBackImg;

        /// <summary>
        /// Clicks are ignored while this is false. SetPlotData turns it on, and WinHide turns it
        /// off so clicks during the fade-out do nothing.
        /// </summary>
        bool clickActiva;

        int maxNum = 0;

        int _clickNum = 0;

        Panel_Plot panel_Plot;

        /// <summary>
        /// Cached left and right dialogue bubbles, selected by TitleTwo "1" and "2".
        /// </summary>
        Panel_Dialogue panle_dia_L;

        Panel_Dialogue panle_dia_R;

        Panel_Dialogue currPanelDialogue;

        Panel_Dialogue_Fight currPanelDialogue_F;

        /// <summary>
        /// Cached fight bubbles, selected by TitleTwo "1" to "4".
        /// </summary>
        Panel_Dialogue_Fight panle_dia_f_LU;

        Panel_Dialogue_Fight panle_dia_f_RU;

        Panel_Dialogue_Fight panle_dia_f_LD;

        Panel_Dialogue_Fight panle_dia_f_RD;

        List<Panel_Dialogue> list_dialogue = new List<Panel_Dialogue>();

        Sequence sequence;

        Sequence sequence_dia;

        Sequence sequence_dia_f;

        /// <summary>
        /// True when the shown line is fully typed; the next click then advances instead of
        /// finishing the text.
        /// </summary>
        bool isComplete;

        public static Panel_PlotManage Init(Transform _parent, object data = null)
        {
            // Loads the prefab from the dialogue bundle and creates the view under _parent,
            // forwarding data to OnInit.
            return ViewFactory.Create<Panel_PlotManage>(ResMgr.Ins.Load<GameObject>("combat/dialogue.ab","Panle_Dialogue.prefab"), _parent, data);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            canvasGroup = transform.GetComponent<CanvasGroup>();
            canvasGroup_dia = tran_list_dialogue.GetComponent<CanvasGroup>();
            img_back = tran_img_back.GetComponent<Image>();
            // All advancing is driven by clicks on tran_btn.
            AEventListener<PointerClickEventListener>.Get(tran_btn.gameObject).onEvent += OnClick;
            Reset();
        }

        public void Reset()
        {
            FightDebug.Log(" ----------- ******** Reset ************* ");
        }

        public void WinHide()
        {
            clickActiva = false;
            // Fades out over 0.4s, then runs the caller's callback before destroying this view and
            // its content.
            sequence = DOTween.Sequence();
            sequence.Join(canvasGroup.DOFade(0, 0.4f));
            sequence.onComplete = () =>
            {
                if (this.event_click != null)
                {
                    this.event_click();
                }
                Destroy();
            };
        }

        public void SetBackImg(string _path)
        {
            // Returns early for a repeated key, a missing template or an empty key. An empty key
            // therefore never clears the background; HideBackImg does that.
            if (currBackImgPath == _path)
            {
                return;
            }
            if (tran_img_back == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(_path))
            {
                return;
            }
            if (currBackImg != null && currBackImgPath != _path)
            {
                // The old image fades out over 0.4s while the new one appears, and is destroyed
                // after the same delay.
                Destroy(currBackImg.gameObject, 0.4f);
                currBackImg.DOFade(0, 0.4f);
                currBackImg = null;
            }
            currBackImgPath = _path;
           // Clones the template, so each background is a separate object that can fade on its
           // own.
           GameObject _go = Instantiate(tran_img_back.gameObject);
            _go.transform.parent = transform;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            RectTransform _rect = _go.GetComponent<RectTransform>();
            _rect.anchoredPosition = Vector2.zero;
            _rect.sizeDelta = Vector2.zero;
            _rect.pivot = Vector2.one * 0.5f;
            // Making it the first sibling puts the background behind all panels under this view.
            _rect.SetAsFirstSibling();

           Image _image = _go.GetComponent<Image>();
            // The sprite name is "img_back_" plus the key, loaded from the dialogue art bundle.
            _image.sprite = ResMgr.Ins.Load<Sprite>("combat/dialogue/art.ab", "img_back_" + _path);
            _go.SetActive(true);

            currBackImg = _image;
        }

        public void HideBackImg()
        {
            if (currBackImg == null)
            {
                return;
            }
            // This only fades the image; currBackImg keeps the faded image, so the next SetBackImg
            // destroys it. Clearing the key lets the same background be shown again later.
            currBackImg.DOFade(0, 0.4f);
            currBackImgPath = "";
        }

        public void SetComplete(bool _isComplete)
        {
            isComplete = _isComplete;
        }


        public void SetPlotData(AdventureSpecialEventResponse _data, Action _clickEvent, float _time = 0)
        {
            FightDebug.Log("  -----------  SetNoviceData ----  = " + clickActiva);
            Debug.Log(" -------------  000000 --- " + _data);
            dataList = _data;
            this.event_click = _clickEvent;
            SetBtnActive(true);
            currIndex = 0;
            SetNextData(currIndex);
        }

        private void OnClick(UnityEngine.EventSystems.PointerEventData data)
        {
            if (!clickActiva)
            {
                return;
            }
            // Advancing happens only on a click after completion. For narration, Panel_Plot sets
            // isComplete itself when typing ends, so one click advances; dialogue bubbles do not
            // report back, so the first click always marks completion and a second click advances.
            if (isComplete)
            {
                currIndex = currIndex+1;
                SetNextData(currIndex);
                return;
            }
            
            // Otherwise the click finishes the line, and the current panel shows its full text at
            // once.
            isComplete = true;
            if (currShowType == 0)
            {
                if (panel_Plot != null)
                {
                    panel_Plot.StopAnimInfo();
                }
            }
            else if (currShowType == 1)
            {
                if (currPanelDialogue != null)
                {
                    currPanelDialogue.StopAnimInfo();
                }
                
            }
            else if (currShowType == 2)
            {
                if (currPanelDialogue_F != null)
                {
                    currPanelDialogue_F.StopAnimInfo();
                }
            }
        }

        public void SetBtnActive(bool _isActive)
        {
            clickActiva = _isActive;
        }

        public void SetNextData(int _index)
        {
            // An index at or past the end hides the view, so an empty list closes it on the first
            // call.
            if (dataList.SpecialEvents.Count <= _index)
            {
                Debug.Log(" ---- 超过下标 --- ");
                WinHide();
                return;
            }
            currIndex = _index;
            currSpecialEvent = dataList.SpecialEvents[currIndex];
            currShowType = (int)currSpecialEvent.Type;
            isComplete = false;
            // Fight dialogue leaves the background to SetDialogue_Fight, which hides it.
            if (currSpecialEvent.Type != 2)
            {
                SetBackImg(currSpecialEvent.PicName);
            }
            // Types other than 0–2 show nothing; the first click then only sets isComplete, and
            // the second moves on.
            switch (currSpecialEvent.Type)
            {
                case 0:
                    SetPlot();
                    break;

                case 1:
                    SetDialogue();
                    break;

                case 2:
                    SetDialogue_Fight();
                    break;

            }

        }

        public void SetPlot()
        {
            Debug.Log(" -------------  剧情显示 ---------  SetPlot --- ");
            // Entering narration fades out and destroys the side dialogue bubbles.
            DialogueClear();
            if (panel_Plot == null) {
                InsObj_Plot(0);
                return; 
            }
            // A different PicName retires the old panel with a fade-and-destroy and builds a new
            // one that fades in only its icon. The same PicName reuses the panel and starts typing
            // at once.
            if (panel_Plot.BackIconCompare(currSpecialEvent.PicName) == true)
            {
                panel_Plot.AnimHide(true);
                InsObj_Plot(1);
                return;
            }
            panel_Plot.SetData(currSpecialEvent, SetComplete);
            panel_Plot.AnimInfo();
        }

        public void PlotClear()
        {
            if (panel_Plot == null)
            {
                return;
            }
            // Dropping the reference means the next narration event builds a new panel with the
            // full slide-in.
            panel_Plot.AnimHide(true);
            panel_Plot = null;
        }

        public void InsObj_Plot(int animType, float _waitTime = 0f)
        {
            // Clones the plot template. animType 0 slides the panel in after an optional wait and
            // 1 replaces it in place; in both cases typing starts when the animation completes.
            // Any other value creates the panel without starting typing.
            GameObject _go = Instantiate(tran_plot.gameObject);
            _go.transform.parent = transform;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            _go.SetActive(true);
            panel_Plot = this.CreateChildView<Panel_Plot>(_go);
            panel_Plot.SetData(currSpecialEvent, SetComplete);
            if (animType == 0)
            {
                panel_Plot.AnimShow(panel_Plot.AnimInfo, _waitTime);
            }
            else if (animType == 1) {
                panel_Plot.AnimShow_Replace(panel_Plot.AnimInfo);
            }
        }



        public void SetDialogue()
        {
            PlotClear();
            // Keeps the previous bubble so it can be pushed up and dimmed once the new one is
            // chosen.
            Panel_Dialogue _currDialogue = currPanelDialogue;
            currPanelDialogue = null;
            // TitleTwo picks the left or right slot; any other value leaves currPanelDialogue
            // null, so a fresh bubble is built each time and is not cached.
            if (currSpecialEvent.TitleTwo == "1")
            {
                currPanelDialogue = panle_dia_L;
            }
            else if(currSpecialEvent.TitleTwo == "2") {
                currPanelDialogue = panle_dia_R;
            }
            if (currPanelDialogue == null)
            {
                currPanelDialogue = InsObj_Dialogue();
                if (currSpecialEvent.TitleTwo == "1")
                {
                    panle_dia_L = currPanelDialogue;
                }
                else if (currSpecialEvent.TitleTwo == "2")
                {
                    panle_dia_R = currPanelDialogue;
                }
            }
            else if(currPanelDialogue.PlayerCompare(currSpecialEvent.Hand) == false) {
                currPanelDialogue.TranAnim_Hide(true);
                currPanelDialogue = null;
                currPanelDialogue = InsObj_Dialogue();
                if (currSpecialEvent.TitleTwo == "1")
                {
                    panle_dia_L = currPanelDialogue;
                }
                else if (currSpecialEvent.TitleTwo == "2")
                {
                    panle_dia_R = currPanelDialogue;
                }
            }
            else
            {
                // With the same speaker in the slot, the bubble is reused with the new text and
                // slid back down in front.
                currPanelDialogue.SetData(currSpecialEvent, null);
                currPanelDialogue.TranAnim_Down(currPanelDialogue.AnimInfo);
            }
            // A previous bubble from the other slot stays visible higher up, dimmed to 0.4 alpha.
            if (_currDialogue != null && _currDialogue != currPanelDialogue)
            {
                _currDialogue.TranAnim_UP();
            }
            canvasGroup_dia.DOKill();
            canvasGroup_dia.DOFade(1, 0.4f);
        }

        public Panel_Dialogue InsObj_Dialogue()
        {
            // New bubbles are cloned from the template into the dialogue list, filled, and slid
            // down before typing.
            GameObject _go = Instantiate(tran_dialogueItem.gameObject);
            _go.transform.parent = tran_list_dialogue;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            Panel_Dialogue _panel = this.CreateChildView<Panel_Dialogue>(_go);
            _panel.SetData(currSpecialEvent, null);
            _panel.TranAnim_Down(_panel.AnimInfo);
            return _panel;
        }


        public void DialogueClear()
        {
            if (canvasGroup_dia == null)
            {
                return;
            }
            // Fades the whole list out over 0.4s, and only then destroys both cached side bubbles
            // and empties their slots.
            sequence_dia = DOTween.Sequence();
            sequence_dia.Join(canvasGroup_dia.DOFade(0, 0.4f));
            sequence_dia.onComplete = () =>
            {
                if (panle_dia_L != null)
                {
                    panle_dia_L.Destroy();
                }
                if (panle_dia_R != null)
                {
                    panle_dia_R.Destroy();
                }
                panle_dia_L = null;
                panle_dia_R = null;
            };
        }








        public void SetDialogue_Fight()
        {
            // Fight dialogue clears narration, side bubbles and the background before placing its
            // bubble.
            PlotClear();
            DialogueClear();
            HideBackImg();
            Panel_Dialogue_Fight _currDialogue = currPanelDialogue_F;
            currPanelDialogue_F = null;
            if (currSpecialEvent.TitleTwo == "1")
            {
                currPanelDialogue_F = panle_dia_f_LU;
            }
            else if (currSpecialEvent.TitleTwo == "2")
            {
                currPanelDialogue_F = panle_dia_f_RU;
            }
            else if (currSpecialEvent.TitleTwo == "3")
            {
                currPanelDialogue_F = panle_dia_f_LD;
            }
            else if (currSpecialEvent.TitleTwo == "4")
            {
                currPanelDialogue_F = panle_dia_f_RD;
            }
            if (currPanelDialogue_F == null)
            {
                currPanelDialogue_F = InsObj_Dialogue_Fight();
                if (currSpecialEvent.TitleTwo == "1")
                {
                    panle_dia_f_LU = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "2")
                {
                    panle_dia_f_RU = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "3")
                {
                    panle_dia_f_LD = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "4")
                {
                    panle_dia_f_RD = currPanelDialogue_F;
                }
            }
            else if (currPanelDialogue_F.PlayerCompare(currSpecialEvent.Hand) == false)
            {
                currPanelDialogue_F.TranAnim_Hide(true);
                currPanelDialogue_F = null;
                currPanelDialogue_F = InsObj_Dialogue_Fight();
                if (currSpecialEvent.TitleTwo == "1")
                {
                    panle_dia_f_LU = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "2")
                {
                    panle_dia_f_RU = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "3")
                {
                    panle_dia_f_LD = currPanelDialogue_F;
                }
                else if (currSpecialEvent.TitleTwo == "4")
                {
                    panle_dia_f_RD = currPanelDialogue_F;
                }
            }
            else
            {
                currPanelDialogue_F.SetData(currSpecialEvent, null);
                currPanelDialogue_F.TranAnim_Down(currPanelDialogue_F.AnimInfo);
            }
            if (_currDialogue != null && _currDialogue != currPanelDialogue_F)
            {
                // The previous fight bubble from another slot gets TranAnim_Hide(false) and keeps
                // its slot, so it can be reused later.
                _currDialogue.TranAnim_Hide(false);
            }
            canvasGroup_dia.DOKill();
            canvasGroup_dia.DOFade(1, 0.4f);
        }

        public Panel_Dialogue_Fight InsObj_Dialogue_Fight()
        {
            GameObject _go = Instantiate(tran_dialogueItem_f.gameObject);
            _go.transform.parent = tran_list_dialogue;
            _go.transform.localPosition = Vector3.zero;
            // Fight bubbles are built at 0.6 scale, inside the same list as the side bubbles.
            _go.transform.localScale = Vector3.one * 0.6f;
            Panel_Dialogue_Fight _panel = this.CreateChildView<Panel_Dialogue_Fight>(_go);
            _panel.SetData(currSpecialEvent, null);
            _panel.TranAnim_Down(_panel.AnimInfo);
            return _panel;
        }
    }
}
