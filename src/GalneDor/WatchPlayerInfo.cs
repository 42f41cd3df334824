/*
 * Shows one player of a watched match. On each enable FindElement resolves the head image, name,
 * level, tech icon slots and count labels. InitData fills them from a fight user record, including
 * the tech icons that SetscienceInfo builds from a '|' separated string. A null record leaves the
 * previous values on screen.
 */
using System.Collections.Generic;
using Zero;
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using System;
namespace GalneDor
{
    /// <summary>
    /// 玩家信息
    /// </summary>
    public class WatchPlayerInfo: BrinoVex.AView
    {
        public Image face;

        public Text name;
        public Text level;
        public GameObject science;
        public List<Image> scienceList = new List<Image>();
        public Text lifenum;
        public Text handcardnum;
        public Text warehousecardnum;


        public Lorlania.WatchRoomFightUser thisInfo;
        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }
        public void Init()
        {
            FindElement();
        }

        public void FindElement()
        {
            face = this.FindChild<Image>("smallhead/Image");
            level = this.FindChild<Text>("facebtm/level");
            name = this.FindChild<Text>("name");
            science = FindChild("sciencelevel");
            // scienceList is rebuilt in child order on every enable, so its length
            // caps how many techs can show.
            scienceList.Clear();
            for (int i = 0; i < science.transform.childCount; i++)
            {
                scienceList.Add(science.transform.GetChild(i).GetComponent<Image>());
            }
            lifenum = this.FindChild<Text>("life/num");
            handcardnum = this.FindChild<Text>("handcard/num");
            warehousecardnum = this.FindChild<Text>("warehousecard/num");
        }
        public void InitData(Lorlania.WatchRoomFightUser playerinfo)
        {
            thisInfo = playerinfo;
            if(thisInfo!=null)
            {
                // The head sprite name is the player's picture value plus .png, loaded from the
                // small head bundle.
                face.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", thisInfo.UserHeadPicture+".png");
                level.text = thisInfo.ActLevel.ToString();
                name.text = thisInfo.Name;
                SetscienceInfo(thisInfo.Tech);
                // Each count label is written only when its field is non-null, so the name, level
                // and tech still update when one is missing.
                if (lifenum != null)
                {
                    lifenum.text = thisInfo.CurHp.ToString();
                }
                if (handcardnum != null)
                {
                    handcardnum.text = thisInfo.HandCnt.ToString();
                }
                if (warehousecardnum != null)
                {
                    warehousecardnum.text = thisInfo.CgCnt.ToString();
                }
            }
        }

        public void SetscienceInfo(string info)
        {
            // E.g. "B|F|Z" with five slots: slot 0 gets the B icon, slot 1 the F icon, slot 2
            // matches no case and keeps its old sprite and visibility, and slots 3 and 4 are
            // hidden.
            var strs = info.Split('|');
            for(int i = 0; i < scienceList.Count; i++)
            {
                if(i< strs.Length)
                {
                    string str = "";
                    switch (strs[i])
                    {
                        case "B":
                            str = "img_tech_icon_B.png";
                            break;
                        case "E":
                            str = "img_tech_icon_E.png";
                            break;
                        case "F":
                            str = "img_tech_icon_F.png";
                            break;
                        case "H":
                            str = "img_tech_icon_H.png";
                            break;
                        case "M":
                            str = "img_tech_icon_M.png";
                            break;
                        case "O":
                            str = "img_tech_icon_O.png";
                            break;
                    }
                    // Unknown codes leave str empty, so that slot is neither changed nor hidden.
                    if(!string.IsNullOrEmpty(str))
                    {
                        var spr=ResMgr.Ins.Load<Sprite>("ui_art/watchroom.ab", str);
                        scienceList[i].sprite = spr;
                        scienceList[i].gameObject.SetActive(true);
                    }
                }
                else
                {
                    // Slots beyond the parsed count are hidden, so an empty string hides every
                    // slot except the first, which it leaves as it was.
                    scienceList[i].gameObject.SetActive(false);
                }
            }
        }

    }
}
