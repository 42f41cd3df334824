/*
 * Represents one level node on the adventure map. On enable it binds its child widgets, hides the
 * selection ring and title, and loads a grayscale material once for all instances. InitData stores
 * the level config, picks an icon, wires the click callback and shows the locked or passed state.
 * SetUnlockSlider lights the connecting bars relative to a given maximum id, and OnSelect pushes
 * the level's data to AdventureBattleArea when the level is unlocked.
 */
using UnityEngine;
using BrinoVex;
using TMPro;
using UnityEngine.UI;
using Zero;
using Lorlania;

namespace GalneDor
{
    public class LevelNod: AView
    {
        //选择光圈
        private Image SelectLight;

        private Image Show;
        
        private TextMeshProUGUI name;

        private Button button;

        public AdventureLevelConfig data;

        /// <summary>
        /// Static, so it is loaded once by the first enabled node and shared by every LevelNod.
        /// </summary>
        private static Material BlackWhiteMat;

        public GameObject leftslider;

        public GameObject rightslider;

        public GameObject passed;

        public GameObject lockMask;

        public GameObject isPassed;
        
        public bool islock;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            SelectLight.gameObject.SetActive(false);
            name.gameObject.SetActive(false);
            if (BlackWhiteMat == null)
            {
                BlackWhiteMat = ResMgr.Ins.Load<Material>("ui_art/adventure/levelicon/BlackWhiteMaterial.mat");
            }
        }
        #region FindElement

        
        protected void FindElement()
        {

            SelectLight = this.FindChild<Image>("SelectLight");
            Show = this.FindChild<Image>("Show");
            name = this.FindChild<TextMeshProUGUI>("LevelTitle");
            button = this.FindChild<Button>("RingImg");
            leftslider = this.FindChild("leftpassbtm/leftpass");
            rightslider = this.FindChild( "rightpassbtm/rightpass");
            passed = this.FindChild("nopass/pass");
            lockMask = this.FindChild("LockMask");
            isPassed = this.FindChild("ispsbg/isps");
        }
        
        #endregion

        public void InitData(AdventureLevelConfig newdata,bool isLock, System.Action ac)
        {
            data = newdata;
            islock = isLock;
            Sprite icon = ResMgr.Ins.Load<Sprite>("ui_art/adventure/levelicon.ab",
                "btn_story_chptbossheadimg_1.png");
            // The photo-1 icon is the default. A non-empty Photo replaces it, so Photo "3" loads
            // "btn_story_chptbossheadimg_3.png". If that second load returns null, Show keeps the
            // sprite it already had.
            if (data.Photo != "")
            {
                icon = ResMgr.Ins.Load<Sprite>("ui_art/adventure/levelicon.ab",
                    "btn_story_chptbossheadimg_" + data.Photo + ".png");
            }
            if (icon != null)
            {
                Show.sprite = icon;
            }
            
            button.onClick.AddListener(()=> ac?.Invoke());
            
            // Locked levels use the shared grayscale material and ignore clicks. Unlocked levels
            // clear the material back to the default.
            if (isLock)
            {
                Show.material = BlackWhiteMat;
                button.interactable = false;
            }
            else
            {
                Show.material = null;
                button.interactable = true;
            }

            lockMask.SetActive(isLock);
            
            
            // The pass markers show only when the level is both finished and unlocked; the
            // non-short-circuit & still calls CheckLevelIsFinish every time.
            if (AdventureData.CheckLevelIsFinish(data.ChapterId,data.Id) & !isLock)
            {
               isPassed.SetActive(true);
               passed.SetActive(true);
            }
            else
            {
                isPassed.SetActive(false);
                passed.SetActive(false);
            }
        }

        public void SetUnlockSlider(long maxid)
        {
            // Compares this level's id with maxid. For example, with maxid 5, id 4 shows both
            // bars, id 5 shows only the left bar, and id 6 shows neither.
            if (data.Id < maxid)
            {
                leftslider.SetActive(true);
                rightslider.SetActive(true);
            }
            else if(data.Id == maxid)
            {
                leftslider.SetActive(true);
                rightslider.SetActive(false);
            }
            else
            {
                leftslider.SetActive(false);
                rightslider.SetActive(false);
            }
        }

        public void OnSelect()
        {
            SelectLight.gameObject.SetActive(true);
            // A locked level only lights the ring. An unlocked level copies its config into a
            // BattleInfoStruct with Type 2 and Islock false and hands it to the battle area
            // singleton.
            if (!islock)
            {
                BattleInfoStruct adventuredata = default(BattleInfoStruct);
                adventuredata.Id = data.Id;
                adventuredata.Name = data.Name;
                adventuredata.Photo = data.Photo;
                adventuredata.Content = data.Content;
                adventuredata.Islock = false;
                adventuredata.Type = 2;
                adventuredata.ChapterId = data.ChapterId;
                adventuredata.reward = data.Reward;
                adventuredata.cgType = data.UserCgType;
                adventuredata.CsType = data.CsType;
                AdventureBattleArea.Instance.UpdateElement(adventuredata);
            }
            
        }

        
        public void OnDeSelect()
        {
            SelectLight.gameObject.SetActive(false);
            name.gameObject.SetActive(false);
        }
    }
}
