using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// One row of the phone area-code list (from GameConfig/AreaCode.json): the area's name and
    /// code. Clicking it hands the code to action.
    /// </summary>
    public class AreaCodeCell : AView
    {
        public Area_Code areaCode;
        public Action<string> action;

        public Button cellBtn;
        public Text nameTxt;
        public Text codeTxt;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            cellBtn = AudoGetComponent<Button>();
            nameTxt = FindChild<Text>("nameTxt");
            codeTxt = FindChild<Text>("codeTxt");
            cellBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (action != null && areaCode != null)
                {
                    action.Invoke(areaCode.Areacode);
                }
            });
        }

        public void SetData(Area_Code data)
        {
            areaCode = data;
            nameTxt.text = data.AreaName;
            codeTxt.text = "+" + data.Areacode;
        }
    }
}
