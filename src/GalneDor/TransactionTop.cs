/*
 * Drives a row of filter buttons for a card collection view. Each button steps through a fixed
 * list of choices, shows the current label and icon, records the choice, and asks the owner to
 * refresh through SelectCardsAc. OnEnable must run FindElement before ElementInit, because
 * ElementInit wires listeners onto the buttons FindElement looks up and then resets every filter
 * with ClearData. ScreenCardsInAllCards turns the private choose* lists and chooseCost into a
 * parameterized WHERE clause over card_property, while the version choice travels only as the
 * Versionstr argument of SelectCardsAc. The five selected indices can be exported through
 * initTopShowAc and restored with SetTopData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Each filter keeps two views of a choice: an index into one of the display lists below, and a
    /// value in a choose* field that the query reads. Every click handler and SetTopData update
    /// both together.
    /// </summary>
    public class TransactionTop:AView
    {
        /// <summary>
        /// Refilled from GameStaticData.GetCardVersion on each ElementInit and indexed by
        /// selecteditionnum. Index 0 is handled as the all-versions choice, not shown by its own
        /// label.
        /// </summary>
        public List<GameStaticData.Cversion> editionList = new List<GameStaticData.Cversion>();
        /// <summary>
        /// Only the position in this list decides the filter, so reordering these labels changes
        /// which type2 value is queried.
        /// </summary>
        public List<string> detailList = new List<string>();
        public List<string> fightmodeList = new List<string>();
        public List<string> techList = new List<string>();
        /// <summary>
        /// The query uses the position as the cost, whatever the label reads: index 1 queries
        /// cost=1 and index 6 queries cost&gt;=6.
        /// </summary>
        public List<string> costList = new List<string>();
        /// <summary>
        /// Passed to SelectCardsAc on every refresh. 全部版本 is the value used for index 0, and
        /// ClearData restores it.
        /// </summary>
        public string Versionstr="全部版本";
        public Dictionary<string, GameObject> Versiongameobjects = new Dictionary<string, GameObject>();

        /// <summary>
        /// Faction letters matched as substrings of the tech column. The tech button stores at most
        /// one letter: O, F, E, H, B or M for indices 1 to 6.
        /// </summary>
        private List<char> choosetech = new List<char>();
        /// <summary>
        /// Read by ScreenCardsInAllCards together with choosetrait. An empty list adds no condition
        /// to the query.
        /// </summary>
        private List<string> chooseRera = new List<string>();
        private List<string> choosetrait = new List<string>();
        /// <summary>
        /// Holds "1" or "2" when a fight mode is chosen, and is compared against type3.
        /// </summary>
        private List<string> chooseMode = new List<string>();
        /// <summary>
        /// Holds one code for the detail filter: "1" to "3" for indices 1 to 3 and "5" for index 4.
        /// ScreenCardsInAllCards reads only the first entry.
        /// </summary>
        private List<string> choosetype = new List<string>();
        /// <summary>
        /// Equal to selectcostnnum when that index is above 0. A value of 0 means no cost filter.
        /// </summary>
        private int chooseCost;

        public Button resetbtn,editionbtn,detailbtn,fightmodebtn,techbtn,costbtn,otherbtn;
        //刷新搜索功能
        public Action<string> SelectCardsAc;
        //展示上一次查看的内容
        public Action<int,int,int,int,int> initTopShowAc;

        /// <summary>
        /// Runs on every enable, so the listeners are rebuilt and all filters reset each time the
        /// view is shown. ElementInit removes the old listeners first so clicks do not fire twice.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Current position in each display list. The handlers wrap each one from its last index
        /// back to 0, and otherbtn exports them in tech, cost, fightmode, detail, edition order.
        /// </summary>
        int selecteditionnum,selectdetailnnum, selectfightmodennum, selecttechnnum, selectcostnnum; 
        
        /// <summary>
        /// Must run before ElementInit or ClearData, which dereference these buttons.
        /// </summary>
        public void FindElement()
        {
            resetbtn = this.FindChild<Button>("resetbtn");
            editionbtn = this.FindChild<Button>("editionbtn");
            detailbtn = this.FindChild<Button>("detailbtn");
            fightmodebtn = this.FindChild<Button>("fightmodebtn");
            techbtn = this.FindChild<Button>("techbtn");
            costbtn = this.FindChild<Button>("costbtn");
            otherbtn=this.FindChild<Button>("otherbtn");
        }

        /// <summary>
        /// Rebuilds the display lists from scratch so repeated enables do not append duplicates,
        /// then attaches one listener per button. It finishes with ClearData, so the view starts
        /// with every filter at index 0 even though the label lines below read the previous
        /// indices.
        /// </summary>
        public void ElementInit()
        {
            editionList.Clear();
            detailList.Clear();
            fightmodeList.Clear();
            techList.Clear();
            costList.Clear();
            resetbtn.onClick.RemoveAllListeners();
            otherbtn.onClick.RemoveAllListeners();
            editionbtn.onClick.RemoveAllListeners();
            detailbtn.onClick.RemoveAllListeners();
            fightmodebtn.onClick.RemoveAllListeners();
            techbtn.onClick.RemoveAllListeners();
            costbtn.onClick.RemoveAllListeners();
            // Clears all state before notifying, so the refresh sees no filters and the 全部版本
            // version.
            resetbtn.onClick.AddListener(()=>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClearData();
                SelectCardsAc?.Invoke(Versionstr);
            });
            
            // Hands out the current indices. SetTopData takes the same five values in the same
            // order to restore them.
            otherbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                initTopShowAc?.Invoke(selecttechnnum,selectcostnnum,selectfightmodennum,selectdetailnnum,selecteditionnum);
            });
            #region 版本
            foreach (var element in GameStaticData.GetCardVersion())
            {
                
                editionList.Add(element);
                

            }
            this.FindChild<Text>("editionbtn/Text").text = editionList[selecteditionnum].cversion;
            editionbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Wrap-around: at the last entry the index is set to -1 so the increment below
                // lands on 0. With three versions the cycle is 0, 1, 2, 0.
                if (selecteditionnum.Equals(editionList.Count-1))
                {
                    selecteditionnum = -1;
                }
                selecteditionnum++;
                // A positive index shows GetCardVersion_CN of the entry but stores its raw
                // cversion as Versionstr. Index 0 falls back to the all-versions text.
                if (selecteditionnum>0)
                {
                    this.FindChild<Text>("editionbtn/Text").text = GameStaticData.GetCardVersion_CN(editionList[selecteditionnum].cversion);
                    Versionstr = editionList[selecteditionnum].cversion;
                    SelectCardsAc?.Invoke(Versionstr);
                }
                else if (selecteditionnum==0)
                {
                    Versionstr = "全部版本";
                    this.FindChild<Text>("editionbtn/Text").text = "全部版本";
                    SelectCardsAc?.Invoke(Versionstr);
                }
            });
            #endregion

            // Five detail choices, indexed 0 to 4. Index 0 adds no type condition.
            detailList.Add("全部");
            detailList.Add("普通");
            detailList.Add("高级");
            detailList.Add("英雄");
            detailList.Add("传奇");
            this.FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
            this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
            detailbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Same wrap as the edition button. From index 4 the next click returns to 0.
                if (selectdetailnnum.Equals(detailList.Count-1))
                {
                    selectdetailnnum = -1;
                }

                selectdetailnnum++;
                this.FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
                if (selectdetailnnum > 0)
                {
                    this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(true);
                    // The icon file is 13 plus the index, so index 1 loads 14.png and index 4
                    // loads 17.png.
                    this.FindChild<Image>("detailbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab",  (13+selectdetailnnum) + ".png");
                    
                }
                else
                {
                   
                    this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
                }
                choosetype.Clear();
                // Index 4 is stored as "5", not "4". ScreenCardsInAllCards turns code "5" into
                // type2='4', so index 4 still queries type2 4.
                if (selectdetailnnum==4)
                {
                    choosetype.Add("5");
                }else if (selectdetailnnum!=0)
                {
                    choosetype.Add(selectdetailnnum.ToString());
                }
                
                // Every filter handler passes the current Versionstr, so changing one filter keeps
                // the chosen version.
                SelectCardsAc?.Invoke(Versionstr);
            });
            
            
            fightmodeList.Add("全部");
            fightmodeList.Add("近战");
            fightmodeList.Add("远程");
            
            this.FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
            this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            fightmodebtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selectfightmodennum==fightmodeList.Count-1)
                {
                    selectfightmodennum = -1;
                }

                selectfightmodennum++;
                this.FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
                // Index 1 shows 18.png and index 2 shows 13.png. Index 0 hides the icon.
                if (selectfightmodennum==1)
                {
                    this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("fightmodebtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "18.png");
                }
                else if (selectfightmodennum==2)
                {
                    this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("fightmodebtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "13.png");
                }
                else
                {
                    this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false); 
                }
                chooseMode.Clear();
                // The stored mode is the index as text, "1" or "2", and the query compares it with
                // type3.
                if (selectfightmodennum>0)
                {
                    chooseMode.Add(selectfightmodennum.ToString());
                }
                
                SelectCardsAc?.Invoke(Versionstr);
            });
            
            techList.Add("全部");
            techList.Add("秩序");
            techList.Add("自由");
            techList.Add("荒邪");
            techList.Add("荣耀");
            techList.Add("信仰");
            techList.Add("魔法");
            this.FindChild<Text>("fightmodebtn/Text").text = techList[selectfightmodennum];
            this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            techbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selecttechnnum.Equals(techList.Count-1))
                {
                    selecttechnnum = -1;
                }

                selecttechnnum++;
                this.FindChild<Text>("techbtn/Text").text = techList[selecttechnnum];
                // Cleared before the switch so the list never holds more than the one letter for
                // the new index. Index 0 leaves it empty.
                choosetech.Clear();

                // Each index pairs a letter for the tech LIKE match with a tag sprite A to F. The
                // same table is repeated in SetTopData, and the two must stay in step.
                switch (selecttechnnum)
                {
                    case 1:
                        choosetech.Add('O');
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagA_light.png");
                        break;
                    case 2:
                        choosetech.Add('F');
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagB_light.png");
                        break;
                    case 3:
                        choosetech.Add('E');
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagC_light.png");
                        break;
                    case 4:
                        choosetech.Add('H');
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagD_light.png");
                        break;
                    case 5:
                        choosetech.Add('B');
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagE_light.png");
                        break;
                    case 6:
                        this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        choosetech.Add('M');
                        this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagF_light.png");
                        break;
                    case 0: this.FindChild<Image>("techbtn/ico").gameObject.SetActive(false);
                        break;
                }
                SelectCardsAc?.Invoke(Versionstr);
            });
            
            costList.Add("全部");
            costList.Add("-1");
            costList.Add("2");
            costList.Add("3");
            costList.Add("4");
            costList.Add("5");
            costList.Add("6+");
            this.FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
           
            costbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selectcostnnum.Equals(costList.Count-1))
                {
                    selectcostnnum = -1;
                }
                selectcostnnum++;
                this.FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
                // chooseCost equals the index: index 3 queries cost=3.
                if (selectcostnnum>0)
                {
                    chooseCost = selectcostnnum;
                }
                else
                {
                    chooseCost = 0;
                }
                SelectCardsAc?.Invoke(Versionstr);
            });

            // Overwrites the labels set above from old indices and zeroes every index and
            // selection.
            ClearData();
        }

        /// <summary>
        /// Each of these six methods drops one filter from the query without changing the matching
        /// index or button label. The label can therefore still show a choice that
        /// ScreenCardsInAllCards no longer applies, until that button is clicked or the state is
        /// reset or restored.
        /// </summary>
        public void SetTechIsSingleChoice()
        {
            choosetech.Clear();
        }
        
        public void SetRareIsSingleChoice()
        {
            chooseRera.Clear();
        }
        
        public void SetCostIsSingleChoice()
        {
            chooseCost = 0;
        }
        
        public void SetDeatilIsSingleChoice()
        {
            choosetype.Clear();
        }
        
        public void SetHeroIsSingleChoice()
        {
            chooseMode.Clear();
        }
        
        public void SetTraitIsSingleChoice()
        {
            choosetrait.Clear();
        }

        /// <summary>
        /// Returns every filter to index 0 with empty selections, including Versionstr, but does
        /// not call SelectCardsAc. Callers such as the reset button notify afterwards.
        /// </summary>
        public void ClearData()
        {
            selecteditionnum = 0;
            selectdetailnnum = 0;
            selectfightmodennum = 0;
            selecttechnnum = 0;
            selectcostnnum = 0;
            Versionstr = "全部版本";
            this.FindChild<Text>("editionbtn/Text").text = "全部版本";
            choosetype.Clear();
            this.FindChild<Text>("detailbtn/Text").text = "全部";
            this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
            choosetech.Clear();
            this.FindChild<Text>("techbtn/Text").text = "全部";
            this.FindChild<Image>("techbtn/ico").gameObject.SetActive(false);
            chooseMode.Clear();
            this.FindChild<Text>("fightmodebtn/Text").text = "全部";
            this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            chooseCost = 0;
            this.FindChild<Text>("costbtn/Text").text = "全部";
        }

        /// <summary>
        /// Restores a saved state, such as one exported by otherbtn. Each index must lie within its
        /// list, which ElementInit fills, or the list lookups throw ArgumentOutOfRangeException.
        /// Unlike the click handlers, it does not invoke SelectCardsAc.
        /// </summary>
        public void SetTopData(int technnum, int costnnum, int fightmodennum, int detailnnum, int editionnum)
        {
            selecteditionnum = editionnum;
            selectdetailnnum = detailnnum;
            selectfightmodennum = fightmodennum;
            selecttechnnum = technnum;
            selectcostnnum =costnnum;
           
            // Same edition rule as the click handler: index 0 means 全部版本.
            if (selecteditionnum > 0)
            {
                this.FindChild<Text>("editionbtn/Text").text = GameStaticData.GetCardVersion_CN(editionList[selecteditionnum].cversion);
                Versionstr = editionList[selecteditionnum].cversion;
            }
            else
            {
                Versionstr = "全部版本";
                this.FindChild<Text>("editionbtn/Text").text = "全部版本";
            }
           
            this.FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
            if (selectdetailnnum > 0)
            {
                this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(true);
                this.FindChild<Image>("detailbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab",  (13+selectdetailnnum) + ".png");
                
            }
            else
            {
                this.FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
            }
                
            // Same mapping as the detail handler: 4 becomes "5", 1 to 3 keep their value, and 0
            // adds nothing.
            choosetype.Clear();
            if (selectdetailnnum==4)
            {
                choosetype.Add("5");
            }else if(selectdetailnnum!=0)
            {
                choosetype.Add(selectdetailnnum.ToString());
            }
            
            
            this.FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
            if (selectfightmodennum==1)
            {
                this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                this.FindChild<Image>("fightmodebtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "18.png");
            }
            else if (selectfightmodennum==2)
            {
                this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                this.FindChild<Image>("fightmodebtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "13.png");
            }
            else
            {
                this.FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false); 
            }
            chooseMode.Clear();
            if (selectfightmodennum>0)
            {
                chooseMode.Add(selectfightmodennum.ToString());
            }
            
            
            // Same letter and sprite table as the tech handler, so a restored index yields the
            // same query as clicking to it.
            this.FindChild<Text>("techbtn/Text").text = techList[selecttechnnum];
            choosetech.Clear();

            switch (selecttechnnum)
            {
                case 1:
                    choosetech.Add('O');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagA_light.png");
                    break;
                case 2:
                    choosetech.Add('F');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagB_light.png");
                    break;
                case 3:
                    choosetech.Add('E');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagC_light.png");
                    break;
                case 4:
                    choosetech.Add('H');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagD_light.png");
                    break;
                case 5:
                    choosetech.Add('B');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagE_light.png");
                    break;
                case 6:
                    choosetech.Add('M');
                    this.FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    this.FindChild<Image>("techbtn/ico").sprite = Zero.ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagF_light.png");
                    break;
                case 0: this.FindChild<Image>("techbtn/ico").gameObject.SetActive(false);
                    break;
            }
            
            
            // Same rule as the cost handler: the index itself becomes chooseCost.
            this.FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
            if (selectcostnnum>0)
            {
                chooseCost = selectcostnnum;
            }
            else
            {
                chooseCost = 0;
            }
            
            
        }
        /// <summary>
        /// 卡库筛选卡牌，并且装入集合
        /// </summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {
            //拼装
            var translate = " WHERE";
            // Argument values are appended in the same order as the ? placeholders. Each section
            // adds its text and its arguments together so they stay aligned.
            var args = new List<object>();
            //阵营
            if (choosetech.Count != 0)
            {
                // Several letters would be joined with AND, requiring all of them to appear in
                // tech. Each becomes a %letter% pattern, so tech index 1 binds "%O%".
                for (var i = 0; i < choosetech.Count; i++)
                {

                    if (i == 0)
                    {
                        translate = translate + " (tech LIKE ?";
                    }
                    else
                    {
                        translate = translate + " AND tech LIKE ?";
                    }
                    args.Add("%" + choosetech[i] + "%");
                    
                }
                translate = translate + ")";
            }

            //稀有度
            if (chooseRera.Count != 0)
            {
                // Each later section prefixes AND only if an earlier section wrote something,
                // which avoids a WHERE AND sequence.
                if (choosetech.Count != 0)
                {
                    translate = translate + " AND";
                }
                // Rarity values are joined with OR, so any listed rarity matches.
                for (var i = 0; i < chooseRera.Count; i++)
                {
                    if (i == 0)
                    {
                        translate = translate + " (reradegree=?";
                    }
                    else
                    {
                        translate = translate + " OR reradegree=?";
                    }
                    args.Add(chooseRera[i]);
                }
                translate = translate + ")";
            }
            
            //详细类型
            if (choosetype.Count != 0)
            {
                if (choosetech.Count != 0 ||chooseRera.Count!=0)
                {
                    translate = translate + " AND";
                }
                // Only the first type code is read. Code "5" writes type2='4' as literal text with
                // no argument, code "3" binds the integer 3, and other codes bind their string.
                if (choosetype[0].Equals("5"))
                {
                    translate = translate + " (type1='1') AND (type2='" + 4 + "')";
                }
                else if (choosetype[0].Equals("3"))
                {
                    translate = translate + " (type1='1') AND (type2=?)";
                    args.Add(int.Parse(choosetype[0]));
                }
                else
                {
                    translate = translate + " (type1='1') AND (type2=?)";
                    args.Add(choosetype[0]);
                }
               
            }
            
            //卡牌战斗方式
            if (chooseMode.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count!=0|| choosetype.Count != 0)
                {
                    translate = translate + " AND";
                }
                // Fight mode also requires type1='1'. When a detail filter is set this repeats the
                // (type1='1') condition, which does not change the result.
                translate = translate + " (type1='1') AND (type3=?)";
                args.Add(chooseMode[0]);
                
            }
            
            //特性
            if (choosetrait.Count != 0)
            {
                if (choosetech.Count != 0 || chooseRera.Count!=0|| choosetype.Count != 0||chooseMode.Count!=0)
                {
                    translate = translate + " AND";
                }
                // Matches a trait followed by | anywhere in the field, or a field equal to the
                // trait. For trait X the arguments are "%X|%" and "X".
                translate = translate + " (trait LIKE ? OR trait=?)";
                args.Add("%" + choosetrait[0] + "|%");
                args.Add(choosetrait[0]);
            }
                
            
            
            if (chooseCost != 0)//0 代表全部
            {
                if (choosetech.Count != 0|| chooseRera.Count!=0  || choosetype.Count != 0||chooseMode.Count!=0||choosetrait.Count!=0)
                {
                    translate = translate + " AND";
                }
                Debug.Log("The chooseCost is:   "+chooseCost);
                // Cost 6 is open-ended, so it binds 6 against cost>=.
                if (chooseCost == 6)
                {
                    translate = translate + " (cost>= ?)";
                }
                else
                {
                    translate = translate + " (cost=?)";
                }
                args.Add(chooseCost);
            }

            // With no filter at all, the bare WHERE is dropped and the query reads the whole
            // table.
            if ( choosetech.Count == 0 && chooseRera.Count == 0 && choosetype.Count == 0
                                       && chooseMode.Count == 0 && choosetrait.Count == 0&&chooseCost == 0)
            {
                translate = "";
            }

            // Example: tech index 1 with cost index 3 gives SELECT * FROM card_property WHERE
            // (tech LIKE ?) AND (cost=?) with arguments "%O%" and 3.
            string  sql = "SELECT * FROM card_property" + translate;
            Debug.Log("+++++++++ The Select SQL is:  " + sql);
            // Arguments bind to the placeholders by position, and the matching rows are returned
            // as a list.
            var result = GameStaticData.db.Query<CardProperty>(sql, args.ToArray());
            return result;
        }
    }
}
