/*
 * Shows one item slot of a prop backpack (its icon, count and name) and opens the item's details
 * when tapped. OnEnable finds the child widgets and wires the tap, and InitItemData fills them
 * from a PropVo_Num. The tap does nothing until that data is set.
 */
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class propItemInfo : AView
    {
        public Image propIco;

        public Text Num;

        public Text nameTxt;

        public PropVo_Num curdata;

        public Button chouseBtn;

        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }

        public void Init()
        {
            FindElement();
        }

        private void FindElement()
        {
            propIco = FindChild<Image>("propIco");
            Num = FindChild<Text>("Image/Num");
            nameTxt = FindChild<Text>("nameTxt");
            chouseBtn= transform.GetComponent<Button>();
            chouseBtn.onClick.AddListener(() =>
            {
                if (curdata!=null)
                {
                    Debug.Log("dianji道具");
                    propsbackpackPanelController.Instance.ShowItemInfo(curdata);
                }
            });
        }

        public void InitItemData(PropVo_Num data)
        {
            curdata = data;
            var item = curdata.propItemConfig;
            // The icon file name is the config's icon field plus ".png"; the displayed name comes
            // from a separate GetPropItem lookup by the config id.
            propIco.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", item.icon + ".png");
            Num.text = curdata.num.ToString();
            var v = GameStaticData.GetPropItem(item.id);
            if (GameStaticData.language==LanguageENUM.CH)
            {
                nameTxt.text = v.Title;
            }
            else
            {
                nameTxt.text = v.TitleEN;
            }
           
        }
    }
}
