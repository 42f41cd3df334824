/*
 * Drives the top filter bar of a card-exchange screen and turns its selections into a SQL query
 * over the card_property table. OnInit finds the child widgets first, then ElementInit fills the
 * label lists and wires each button so a click steps its index forward, wrapping to 0, and updates
 * the label, icon and matching filter list. After a filter change, SelectCardsAc tells a
 * subscriber to re-query, which is expected to call ScreenCardsInAllCards. That method reads the
 * filter lists and chooseCost, which the click handlers, ClearData, SetTopData and the
 * Set*IsSingleChoice methods all write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorlania;
using UnityEngine;
using BrinoVex;
using Space = UnityEngine.Space;
using Zero;
using UnityEngine.UI;
using static UnityEngine.Screen;
using Input=UnityEngine.Input;
using Application=UnityEngine.Application;
using File = System.IO.File;
using Random=UnityEngine.Random;


namespace GalneDor
{
    public class ExchangeCardTop_phone : AView
    {
        /// <summary>
        /// Tech letters ('O', 'F', 'E', 'H', 'B' or 'M'); each becomes a LIKE term on the tech
        /// column, and the terms are ANDed together.
        /// </summary>
        List<char> choosetech = new List<char>();
        /// <summary>
        /// Rarity values, ORed together against reradegree; this class only ever clears this list.
        /// </summary>
        List<string> chooseRera = new List<string>();
        List<string> choosetrait = new List<string>();
        /// <summary>
        /// Holds "1" or "2" from the fight-mode button, matched on type3; empty means no filter.
        /// </summary>
        List<string> chooseMode = new List<string>();
        List<string> choosetype = new List<string>();
        /// <summary>
        /// 0 means no cost filter; 1 to 5 mean an exact cost, and 6 means cost 6 or more.
        /// </summary>
        int chooseCost;
        public Dictionary<string, GameObject> Versiongameobjects = new Dictionary<string, GameObject>();
        public Button resetbtn;
        public Button editionbtn;
        public Text editionTxt;
        public Button detailbtn;
        public Button fightmodebtn;
        public Button techbtn;
        public Button costbtn;
        public Button otherbtn;
        public Action SelectCardsAc;

        /// <summary>
        /// Current positions in the matching label lists; index 0 is the first label and means no
        /// filter.
        /// </summary>
        int selecteditionnum = 0;
        int selectdetailnnum = 0;
        int selectfightmodennum = 0;
        int selecttechnnum = 0;
        int selectcostnnum = 0;

        /// <summary>
        /// Filled from GameStaticData.GetCardVersion in ElementInit; only index 0 is ever shown
        /// because the edition button is disabled.
        /// </summary>
        public List<GameStaticData.Cversion> editionList = new List<GameStaticData.Cversion>();
        public List<string> detailList = new List<string>();
        public List<string> fightmodeList = new List<string>();
        public List<string> techList = new List<string>();
        public List<string> costList = new List<string>();

        /// <summary>
        /// Receives tech, cost, fight-mode and detail indexes in the same order as SetTopData's
        /// parameters, plus the edition label text.
        /// </summary>
        public Action<int, int, int, int, string> initTopShowAc;

        // Once: the panel is enabled again each time the exchange opens.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Must run before ElementInit, because the listeners added there use the button fields
            // set here.
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            resetbtn = FindChild<Button>("resetbtn");
            editionbtn = FindChild<Button>("editionbtn");
            editionTxt = FindChild<Text>("editionbtn/Text");
            detailbtn = FindChild<Button>("detailbtn");
            fightmodebtn = FindChild<Button>("fightmodebtn");
            techbtn = FindChild<Button>("techbtn");
            costbtn = FindChild<Button>("costbtn");
            otherbtn = FindChild<Button>("otherbtn");
        }

        public void ElementInit()
        {
            // Only the edition list is cleared before it is refilled; the other label lists are
            // appended to.
            editionList.Clear();
            //添加按钮事件
            otherbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Hands the current indexes to a subscriber, so another view can later restore
                // them through SetTopData.
                initTopShowAc?.Invoke(selecttechnnum, selectcostnnum, selectfightmodennum, selectdetailnnum, editionTxt.text);
            });
            resetbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // ClearData only resets state and labels, so the refresh has to be raised here.
                ClearData();
                SelectCardsAc?.Invoke();
            });
            //编辑按钮事件
            foreach (var version in GameStaticData.GetCardVersion())
            {
                editionList.Add(version);
            }
            // Needs at least one card version, otherwise reading index 0 throws.
            FindChild<Text>("editionbtn/Text").text = editionList[selecteditionnum].cversion;
            // Disabling the Button component stops clicks, and no listener is added, so the
            // edition stays fixed.
            editionbtn.enabled = false;
            
            //详细按钮事件
            detailList.Add("全部");
            detailList.Add("普通");
            detailList.Add("高级");
            detailList.Add("英雄");
            detailList.Add("传奇");
            FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
            FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
            detailbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Wrap-around: at the last index (4 for five labels) the value is set to -1, so
                // the increment brings it back to 0.
                if (selectdetailnnum.Equals(detailList.Count-1))
                {
                    selectdetailnnum = -1;
                }

                selectdetailnnum++;
                // The sprite name is computed as int addition before string concatenation, so
                // index 2 gives 13 + 2 = 15 and loads "15.png".
                FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
                if (selectdetailnnum > 0)
                {
                    FindChild<Image>("detailbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("detailbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("card/trait_1.ab", 13 + selectdetailnnum + ".png");
                }
                else
                {
                    FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
                }
                choosetype.Clear();
                // Index 4 is stored as "5", which the query later turns into type2='4'; indexes 1
                // to 3 are stored as their own digit; index 0 adds nothing, so there is no detail
                // filter.
                if (selectdetailnnum == 4)
                {
                    choosetype.Add("5");
                }
                else if (selectdetailnnum != 0)
                    choosetype.Add(selectdetailnnum.ToString());
                SelectCardsAc?.Invoke();
            });
            
            //派系按钮事件
            fightmodeList.Add("全部");
            fightmodeList.Add("近战");
            fightmodeList.Add("远程");
            FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
            FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            fightmodebtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (selectfightmodennum == fightmodeList.Count-1)
                {
                    selectfightmodennum = -1;
                }
                selectfightmodennum++;
                FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
                // Index 1 shows "18.png" and index 2 shows "13.png"; index 0 hides the icon.
                if (selectfightmodennum==1)
                {
                    FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("fightmodebtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "18.png");
                }
                else if (selectfightmodennum==2)
                {
                    FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("fightmodebtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "13.png");
                }
                else
                {
                    FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
                }
                
                chooseMode.Clear();
                if (selectfightmodennum > 0)
                {
                    // The index itself ("1" or "2") is the value compared with type3 in the query.
                    chooseMode.Add(selectfightmodennum.ToString());
                }
                SelectCardsAc?.Invoke();
            });
            
            //科技按钮事件
            techList.Add("全部");
            techList.Add("秩序");
            techList.Add("自由");
            techList.Add("荒邪");
            techList.Add("荣耀");
            techList.Add("信仰");
            techList.Add("魔法");
            FindChild<Text>("fightmodebtn/Text").text = techList[selectfightmodennum];
            FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            techbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // Same wrap-around as the other buttons: the seventh label (index 6) cycles back
                // to index 0.
                if (selecttechnnum.Equals(techList.Count-1))
                {
                    selecttechnnum = -1;
                }
                selecttechnnum++;
                FindChild<Text>("techbtn/Text").text = techList[selecttechnnum];
                choosetech.Clear();
                // Maps each index 1 to 6 to one tech letter and a tag sprite A to F; case 0 leaves
                // choosetech empty and hides the icon.
                switch (selecttechnnum)
                {
                    case 1:
                        choosetech.Add('O');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagA_light.png");
                        break;
                    case 2:
                        choosetech.Add('F');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagB_light.png");
                        break;
                    case 3:
                        choosetech.Add('E');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagC_light.png");
                        break;
                    case 4:
                        choosetech.Add('H');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagD_light.png");
                        break;
                    case 5:
                        choosetech.Add('B');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagE_light.png");
                        break;
                    case 6:
                        choosetech.Add('M');
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                        FindChild<Image>("techbtn/ico").sprite =
                            ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagF_light.png");
                        break;
                    case 0:
                        FindChild<Image>("techbtn/ico").gameObject.SetActive(false);
                        break;
                }
                SelectCardsAc?.Invoke();
            });
            
            //费用按钮事件
            costList.Add("全部");
            costList.Add("-1");
            costList.Add("2");
            costList.Add("3");
            costList.Add("4");
            costList.Add("5");
            costList.Add("6+");
            FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
            costbtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // At index 6 ("6+") the next click wraps to 0.
                if (selectcostnnum.Equals(costList.Count-1))
                {
                    selectcostnnum = -1;
                }
                selectcostnnum++;
                FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
                // The index doubles as the cost value: index 3 gives chooseCost 3 and "(cost=3)",
                // and index 6 gives chooseCost 6, which the query treats as cost >= 6.
                if (selectcostnnum > 0)
                    chooseCost = selectcostnnum;
                else
                    chooseCost = 0;
                
                // Unlike the other buttons, cost has no icon to update.
                SelectCardsAc?.Invoke();
            });
            
            // 初始化数据
            ClearData();
        }

        /// <summary>
        /// This and the following Set*IsSingleChoice methods each clear one filter only; the index
        /// and button label keep their old values, so the next query drops that filter while the
        /// label still shows a choice.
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
            // 0 is the no-filter value checked in ScreenCardsInAllCards.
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

        public void InitTopData()
        {
            // Resets every filter first; the edition label then comes from the Chinese name of
            // GameStaticData.cardVersion, not from editionList.
            ClearData();
            editionTxt.text = GameStaticData.GetCardVersion_CN(GameStaticData.cardVersion);
        }
        
        //点击重置按钮
        public void ClearData()
        {
            // Resets the indexes to 0 and clears the detail, tech, fight-mode and cost filters
            // with their labels; chooseRera, choosetrait and the edition label are left unchanged.
            selecteditionnum = 0;
            selectdetailnnum = 0;
            selectfightmodennum = 0;
            selecttechnnum = 0;
            selectcostnnum = 0;

            choosetype.Clear();
            // Writes the literal first label rather than reading the list, so it works even before
            // the lists are filled.
            FindChild<Text>("detailbtn/Text").text = "全部";
            FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);

            choosetech.Clear();
            FindChild<Text>("techbtn/Text").text = "全部";
            FindChild<Image>("techbtn/ico").gameObject.SetActive(false);

            chooseMode.Clear();
            FindChild<Text>("fightmodebtn/Text").text = "全部";
            FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);

            // Cost has no icon, so only its label needs resetting.
            chooseCost = 0;
            FindChild<Text>("costbtn/Text").text = "全部";
        }

        public void SetTopData(int technnum,int costnnum,int fightmodennum,int detailnnum)
        {
            // Each index must lie within its list built by ElementInit (detail 0-4, fight mode
            // 0-2, tech 0-6, cost 0-6), or the list lookups below throw.
            selectdetailnnum = detailnnum;
            selectfightmodennum = fightmodennum;
            selecttechnnum = technnum;
            selectcostnnum = costnnum;
            
            // Repeats the click handlers' label, icon and filter logic for the given indexes, but
            // raises no SelectCardsAc, so the caller has to re-query itself.
            FindChild<Text>("detailbtn/Text").text = detailList[selectdetailnnum];
            if (selectdetailnnum > 0)
            {
                FindChild<Image>("detailbtn/ico").gameObject.SetActive(true);
                FindChild<Image>("detailbtn/ico").sprite =
                    ResMgr.Ins.Load<Sprite>("card/trait_1.ab", 13 + selectdetailnnum + ".png");
            }
            else
            {
                FindChild<Image>("detailbtn/ico").gameObject.SetActive(false);
            }
            choosetype.Clear();
            // Same mapping as the click handler: index 4 is stored as "5".
            if (selectdetailnnum == 4)
            {
                choosetype.Add("5");
            }
            else if (selectdetailnnum != 0)
                choosetype.Add(selectdetailnnum.ToString());
            FindChild<Text>("fightmodebtn/Text").text = fightmodeList[selectfightmodennum];
            if (selectfightmodennum==1)
            {
                FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                FindChild<Image>("fightmodebtn/ico").sprite =
                    ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "18.png");
            }
            else if (selectfightmodennum==2)
            {
                FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(true);
                FindChild<Image>("fightmodebtn/ico").sprite =
                    ResMgr.Ins.Load<Sprite>("card/trait_1.ab", "13.png");
            }
            else
            {
                FindChild<Image>("fightmodebtn/ico").gameObject.SetActive(false);
            }
            
            chooseMode.Clear();
            if (selectfightmodennum > 0)
            {
                chooseMode.Add(selectfightmodennum.ToString());
            }
            FindChild<Text>("techbtn/Text").text = techList[selecttechnnum];
            choosetech.Clear();
            // Same letter and sprite mapping as the tech click handler.
            switch (selecttechnnum)
            {
                case 1:
                    choosetech.Add('O');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagA_light.png");
                    break;
                case 2:
                    choosetech.Add('F');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagB_light.png");
                    break;
                case 3:
                    choosetech.Add('E');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagC_light.png");
                    break;
                case 4:
                    choosetech.Add('H');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagD_light.png");
                    break;
                case 5:
                    choosetech.Add('B');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagE_light.png");
                    break;
                case 6:
                    choosetech.Add('M');
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(true);
                    FindChild<Image>("techbtn/ico").sprite =
                        ResMgr.Ins.Load<Sprite>("ui_art/collection.ab", "btn_tagF_light.png");
                    break;
                case 0:
                    FindChild<Image>("techbtn/ico").gameObject.SetActive(false);
                    break;
            }
            
            FindChild<Text>("costbtn/Text").text = costList[selectcostnnum];
            // As in the click handler, index 6 becomes chooseCost 6, meaning cost 6 or more.
            if (selectcostnnum > 0)
                chooseCost = selectcostnnum;
            else
                chooseCost = 0;
        }

        /// <summary>
        /// Builds a WHERE clause from each non-empty filter, in the order tech, rarity, detail,
        /// fight mode, trait, cost, and joins the blocks with AND. Each block adds " AND" only when
        /// an earlier block was written. With tech 'O' and cost 3 the query is "SELECT * FROM
        /// card_property WHERE (tech LIKE '%O%') AND (cost=3)".
        /// </summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {
            string wh = " WHERE";
            //科技筛选
            if (choosetech.Count != 0)
            {
                for (int i = 0; i < choosetech.Count; i++)
                {
                    if (i == 0)
                    {
                        // The opening parenthesis goes on the first term and the closing one after
                        // the loop, so several letters form a single group such as "(tech LIKE
                        // '%O%' AND tech LIKE '%F%')".
                        wh += " (tech LIKE '%" + choosetech[i] + "%'";
                    }
                    else
                    {
                        wh += " AND tech LIKE '%" + choosetech[i] + "%'";
                    }
                }
                wh += ")";
            }
            //稀有度筛选
            if (chooseRera.Count != 0)
            {
                // Rarity is the first block that can follow another, so it only needs to check
                // tech.
                if (choosetech.Count != 0)
                {
                    wh += " AND";
                }
                for (int i = 0; i < chooseRera.Count; i++)
                {
                    if (i == 0)
                    {
                        // Rarity terms are ORed, unlike tech terms, so a card matches if it has
                        // any listed rarity.
                        wh += " (reradegree='" + chooseRera[i] + "'";
                    }
                    else
                    {
                        wh += " OR reradegree='" + chooseRera[i] + "'";
                    }
                }
                wh += ")";
            }
            
            //详情筛选(单选)
            if (choosetype.Count != 0)
            {
                if (choosetech.Count != 0 ||chooseRera.Count != 0)
                {
                    wh += " AND";
                }

                // Only the first entry is read, since the handlers store at most one value; "5" is
                // queried as type2='4'.
                if (choosetype[0].Equals("5"))
                {
                    wh += " (type1='1') AND (type2='" + 4 + "')";
                }
                else if (choosetype[0].Equals("3"))
                {
                    wh += " (type1='1') AND (type2=" + choosetype[0] + ")";
                }
                else
                {
                    wh += " (type1='1') AND (type2='" + choosetype[0] + "')";
                }
            }
            
            //派系筛选(单选)
            if (chooseMode.Count != 0)
            {
                if (choosetech.Count != 0 ||chooseRera.Count != 0 || choosetype.Count != 0)
                {
                    wh += " AND";
                }
                // The detail and fight-mode blocks each add type1='1', so choosing both repeats
                // that condition.
                wh += " (type1='1') AND (type3='" + chooseMode[0] + "')";
            }
            
            //特性筛选(单选)
            if (choosetrait.Count != 0)
            {
                if (choosetech.Count != 0 ||chooseRera.Count != 0||choosetype.Count != 0||chooseMode.Count != 0)
                {
                    wh += " AND";
                }
                // Matches a trait value that contains the choice followed by '|', or a trait equal
                // to the choice.
                wh += " (trait LIKE '%" + choosetrait[0] + "|%' OR trait='" + choosetrait[0] + "')";
            }
            
            //费用筛选(单选)
            if (chooseCost != 0)
            {
                if (choosetech.Count != 0 ||chooseRera.Count != 0||choosetype.Count != 0||chooseMode.Count != 0||choosetrait.Count!=0)
                {
                    wh += " AND";
                }

                Debug.Log("The chooseCost is:   " + chooseCost);
                // chooseCost 6 comes from the "6+" label, so it becomes ">= 6"; every other value
                // is an exact match.
                if (chooseCost == 6)
                {
                    wh += " (cost>= " + chooseCost + ")";
                }
                else
                {
                    wh += " (cost=" + chooseCost + ")";
                }
            }

            // With no filter set, the bare " WHERE" would be invalid SQL, so it is dropped and
            // every row is returned.
            if (choosetech.Count == 0 && chooseRera.Count == 0 && choosetype.Count == 0 && chooseMode.Count == 0 && choosetrait.Count == 0 && chooseCost == 0)
            {
                wh = "";
            }

            string query = "SELECT * FROM " + "card_property" + wh;
            Debug.Log("+++++++++ The Select SQL is:  " + query);
            // The result comes from the shared GameStaticData.db connection, with rows mapped to
            // CardProperty.
            var selectData = GameStaticData.db.Query<CardProperty>(query);

            return selectData;
        }
    }
}
