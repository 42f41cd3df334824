/*
 * Fills one status row of a card: icon, name and description. SetData resolves the status's
 * TargetActivation by Aid, reads the first comma field of its parameter as the status type, and
 * looks up the matching SpecialAbility. The icon comes from the fight card with the status's Cid.
 * Name and detail text switch between the Chinese and English fields, and the "x" in them is
 * replaced by a number worked out from Count, Num1 and Num2. Types 102, 1000, 4 and 5 each build
 * that number or text in their own way.
 */
using TMPro;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 卡牌 的状态 说明
    /// </summary>
    public class Panle_CardInfoStateItem : AView
    {
        RectTransform tran_img_stateIcon;
        Transform tran_text_stateName;
        Transform tran_text_stateInfo;
        Image img_stateIcon;
        Text text_stateName;
        TextMeshProUGUI text_stateInfo;
        /// <summary>
        /// Texts are blanked so that, when no ability is found, the prefab's placeholder text does
        /// not show.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            img_stateIcon = tran_img_stateIcon.GetComponent<Image>();
            text_stateName = tran_text_stateName.GetComponent<Text>();
            text_stateInfo = tran_text_stateInfo.GetComponent<TextMeshProUGUI>();
            text_stateName.text = "";
            text_stateInfo.text = "";
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void SetData(CardStatusShow _cardStatus)
        {
            TargetActivation _targetActivation = GameStaticData.GetTargetActivation(_cardStatus.Aid);
            // Only the first field is used, and int.Parse throws if it is not an integer; "4,…"
            // gives type 4.
            string[] _statParams = _targetActivation.TargetParameter.Split(new char[] { ','});

            FightDebug.Log(" ------------  状态 statParams = " + _targetActivation.TargetParameter);
            int statType = int.Parse(_statParams[0]);

            SpecialAbility specialAbility = GameStaticData.GetSpecialAbility_Tag(statType);

            //头像显示 状态
            FightDebug.Log(" --- 头像显示 状态 *** " + _cardStatus.ToString());
            string _icon = FightStaticData.GetAllFightCard(_cardStatus.Cid).cardBase.Icon;
            string _cversion = GameStaticData.GetCardIconCversion(_icon);
            Sprite _sprite = CardDataTool.GetCardIcon<Sprite>(_cversion, _icon, 1);
            // When no sprite loads, the image keeps whatever sprite it already had.
            if(_sprite != null)
            {
                img_stateIcon.sprite = _sprite;
                img_stateIcon.SetNativeSize();
            }

            if (specialAbility != null)
            {
                // For type 102 the number is the stack count alone; with Count 3, the "x" in the
                // name becomes "3".
                int statNum = _cardStatus.Count;
                if(statType == 102)
                {
                    //臭名昭著  - 状态数值是 名字 里面的
                    if (GameStaticData.language == LanguageENUM.CH)
                    {
                        text_stateName.text = specialAbility.Name.Replace("x",statNum.ToString());
                    }
                    else
                    {
                        text_stateName.text = specialAbility.Nameen.Replace("x", statNum.ToString());
                    }
                }
                else if (statType == 1000)
                {
                    // Both values are scaled by Count and shown with a sign prefix chosen from
                    // Num1 and Num2. For example Num1 2, Num2 1, Count 3 gives word 724 followed
                    // by "+6/+3". A non-empty detail text below replaces this info line.
                    string num1 = (_cardStatus.Num1 * _cardStatus.Count).ToString();
                    string num2 = (_cardStatus.Num2 * _cardStatus.Count).ToString();
                    if (_cardStatus.Num1 < 0)
                    {
                        num1 = "-" + num1;
                    }
                    else
                    {
                        num1 = "+" + num1;
                    }
                    if (_cardStatus.Num2 < 0)
                    {
                        num2 = "-" + num2;
                    }
                    else
                    {
                        num2 = "+" + num2;
                    }
                    //治愈 回复所有 卡牌 的攻击值 和生命值
                    if (GameStaticData.language == LanguageENUM.CH)
                    {
                        text_stateName.text = specialAbility.Name;
                        text_stateInfo.text = GameStaticData.GetWordValue(724) + num1 + "/" + num2;
                    }
                    else
                    {
                        text_stateName.text = specialAbility.Nameen;
                        text_stateInfo.text = GameStaticData.GetWordValue(724) + num1 + "/" + num2;
                    }
                }
                else
                {
                    //状态数值
                    statNum = _cardStatus.Count * _cardStatus.Num1;
                    if (statType == 4 || statType == 5)
                    {
                        text_stateName.text += "(" + statNum + ")";
                        if (GameStaticData.language == LanguageENUM.CH)
                        {
                            text_stateName.text = specialAbility.Name.Replace("x", statNum.ToString());
                        }
                        else
                        {
                            text_stateName.text = specialAbility.Nameen.Replace("x", statNum.ToString());
                        }
                    }
                    else if (GameStaticData.language == LanguageENUM.CH)
                    {
                        text_stateName.text = specialAbility.Name;
                    }
                    else
                    {
                        text_stateName.text = specialAbility.Nameen;
                    }
                }

                // The detail text gets its "x" replaced by the same statNum used for the name. An
                // empty detail leaves the info line as set above.
                if(GameStaticData.language == LanguageENUM.CH)
                {
                    if (!string.IsNullOrEmpty(specialAbility.Detail))
                    {
                        text_stateInfo.text = specialAbility.Detail.Replace("x",statNum.ToString());
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(specialAbility.Detailen))
                    {
                        text_stateInfo.text = specialAbility.Detailen.Replace("x", statNum.ToString());
                    }
                }
            }
            else
            {
                FightDebug.Log(" -------------------- ********** specialAbility = 空 ");
            }
        }
    }
}
