/*
 * Drives one cell of a prop backpack grid. Each enable finds the cell's child parts and clears the
 * highlight. InitData then resets the visuals and, given a prop, shows its icon, its name and
 * either its count or its equipped mark. It also attaches a click handler that reports the prop to
 * propsbackpackPanelController and highlights the cell.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Lorlania;
using BrinoVex;
using GalneDor;
using UnityEngine.EventSystems;

namespace GalneDor
{
    public class propitemController : AView
    {
        private Transform defaultico;
        private Transform hoverico;
        private Image itemico;
        private Text numtext;
        private Text nametext;
        private Text isequipped;
        private EventTrigger eventTrigger;
        private Image numico;

        protected override void OnEnable()
        {
            base.OnEnable();
            // Runs on every enable, so lookups repeat and the highlight is cleared whenever the
            // cell reappears; InitData needs these fields, so it must come after enabling.
            Init();
        }

        public void Init()
        {
            defaultico = this.FindChild<Transform>("default");
            hoverico = this.FindChild<Transform>("hover");
            itemico = this.FindChild<Image>("itemico");
            numtext = this.FindChild<Text>("numtext");
            nametext = this.FindChild<Text>("nametext");
            isequipped = this.FindChild<Text>("isequipped");
            numico = this.FindChild<Image>("Image");
            SetSelected(false);
        }

        public void InitData(PropVo_Num propVo_Num = null)
        {
            if (eventTrigger != null)
            {
                // Old click entries are removed first, so a call with null data leaves no click
                // handler, and a call with data replaces the previous prop's handler.
                eventTrigger.triggers.Clear();
            }
            //设置背景
            defaultico.gameObject.SetActive(true);
            hoverico.gameObject.SetActive(false);
            itemico.gameObject.SetActive(false);
            numtext.gameObject.SetActive(false);
            nametext.gameObject.SetActive(false);
            isequipped.gameObject.SetActive(false);
            // numico is not reset above, so for null data or a kind other than 1 or 2 it keeps its
            // previous visibility.
            if (propVo_Num != null)
            {
                var tt = propVo_Num.propItemConfig;
                {
                    //设置物品显示
                    itemico.gameObject.SetActive(true);
                    // The icon file name is the config icon plus ".png", loaded from the prop icon
                    // bundle.
                    itemico.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", tt.icon + ".png");
                    nametext.text = tt.title + "";
                    nametext.gameObject.SetActive(true);
                    //设置数量
                    if (tt.kind == 1)
                    {
                        numtext.gameObject.SetActive(true);
                        numtext.text = propVo_Num.num + "";
                        numico.gameObject.SetActive(true);

                        isequipped.gameObject.SetActive(false);
                    }
                    else if (tt.kind == 2)
                    {
                        numtext.gameObject.SetActive(false);
                        numico.gameObject.SetActive(false);
                        // For kind 2, the equipped mark shows only when Flag is 2; for 0 or any
                        // other value it stays hidden from the reset at the top.
                        if (propVo_Num.propVo.Flag == 0)
                        {
                            isequipped.gameObject.SetActive(false);
                        }
                        else if (propVo_Num.propVo.Flag == 2)
                        {
                            isequipped.gameObject.SetActive(true);
                        }
                    }


                    // One EventTrigger is reused per cell; its click handlers are replaced on each call.
                    if (eventTrigger == null)
                    {
                        eventTrigger = gameObject.AddComponent<EventTrigger>();
                    }

                    EventTrigger.Entry TriggerClick = new EventTrigger.Entry();
                    //设置你要接受的消息类型
                    TriggerClick.eventID = EventTriggerType.PointerClick;
                    TriggerClick.callback.RemoveAllListeners();
                    TriggerClick.callback.AddListener((data) =>
                    {
                        // Clicks for which CardDataTool.IsMouseRight returns true are ignored; the
                        // closure reports the prop this cell held when InitData ran.
                        if (!CardDataTool.IsMouseRight((PointerEventData)data))
                        {
                            propsbackpackPanelController.Instance.SetClickItem(propVo_Num);
                            SetSelected(true, propVo_Num);
                        }

                    });
                    eventTrigger.triggers.Add(TriggerClick);
                }

            }
        }

        public void SetSelected(bool isselected = false, PropVo_Num propVo_Num = null)
        {
            // propVo_Num must be non-null when isselected is true, since its config is read;
            // deselecting only hides the hover frame.
            if (isselected)
            {
                hoverico.gameObject.SetActive(true);
                var tt = propVo_Num.propItemConfig;

                //防骗地 道具隐藏
                if (tt.kind != 1)
                {
                    if (tt.kind == 2)
                    {
                        //设置数量
                        numtext.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                hoverico.gameObject.SetActive(false);
            }

        }



    }

}
