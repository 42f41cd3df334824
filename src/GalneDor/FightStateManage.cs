/*
 * Drives a turn-indicator dial for a fight screen: a rotating circle plus move, icon and fight
 * sprite lists, laid out for whichever side holds the turn. Reset picks the side and can first
 * play the opening spin, while PlayAnim turns the circle to an angle derived from a step type.
 * Shared counters num and oldIndex carry progress between PlayAnim calls. Once num reaches 5 after
 * a finished tween, the view switches from the move lists to the two fight lists. The sprites
 * loaded in OnInit must exist before SetBoutSenteType runs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    // 控制回合展示
    public class FightStateManage : AView
    {
        private Transform TurnCircle;// 圆盘
        private Transform tran_moveList;
        private Transform tran_iconList;
        private Transform tran_fightList_0;
        private Transform tran_fightList_1;
        private Transform tran_text_num;// 回合数展示
        private TMPro.TextMeshProUGUI text_num;
        private Material mat_text;

        private Sequence tweenAnim;

        private Sprite sprite_B;
        private Sprite sprite_C;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Both alternating fight sprites are loaded once here and reused by every
            // SetBoutSenteType call.
            sprite_B = ResMgr.Ins.Load<Sprite>("combat/art/turnend/img_turnend_circleB.png");
            sprite_C = ResMgr.Ins.Load<Sprite>("combat/art/turnend/img_turnend_circleC.png");
        }

        // 重置数值
        public void Reset(CombatEum.PlayerType _playerType,bool _isAnim = false)
        {
            if (_isAnim)
            {
                // The opening spin also resets num to 3, so later 11/12 steps count from there.
                PlayAnim(-1);
                // The side layout is applied 0.4 s into the 1 s spin. The final true makes the
                // delay ignore Unity's time scale.
                DOVirtual.DelayedCall(0.4F, () =>
                {
                    SetBoutSenteType(_playerType);
                }, true);
                
            }
            else
            {
                SetBoutSenteType(_playerType);
                // Without the animation there is no tween completion to zero the circle, so it is
                // zeroed here directly.
                TurnCircle.localEulerAngles = Vector3.zero;
            }
            
        }

        // 设置回合控制
        public void SetBoutSenteType(CombatEum.PlayerType _playerType)
        {
            if (_playerType == CombatEum.PlayerType.self)
            {
                tran_moveList.localScale = Vector3.one;
                tran_iconList.localScale = Vector3.one;
                // Undoes any per-icon flip left by the opponent layout.
                for (int i = 0; i < tran_iconList.childCount;i++)
                {
                    tran_iconList.GetChild(i).localScale = Vector3.one;
                }

                // Only the first three children of each fight list are touched, so each list needs
                // at least three. Sprites alternate B, C, B on list 0 and C, B, C on list 1, and
                // the opponent branch swaps them.
                for (int i = 0; i < 3;i++)
                {
                    if (i % 2 == 0)
                    {
                        tran_fightList_0.GetChild(i).GetComponent<Image>().sprite = this.sprite_B;
                        tran_fightList_1.GetChild(i).GetComponent<Image>().sprite = this.sprite_C;
                    }
                    else
                    {
                        tran_fightList_0.GetChild(i).GetComponent<Image>().sprite = this.sprite_C;
                        tran_fightList_1.GetChild(i).GetComponent<Image>().sprite = this.sprite_B;
                    }
                }
            }
            else
            {
                tran_moveList.localScale = new Vector3(-1,1,1);
                tran_iconList.localScale = new Vector3(-1,1,1);
                for (int i = 0; i < tran_iconList.childCount; i++)
                {
                    // The parent is mirrored on x while each icon is flipped on y.
                    tran_iconList.GetChild(i).localScale = new Vector3(1, -1, 1);
                }
                for (int i = 0; i < 3; i++)
                {
                    if (i % 2 == 0)
                    {
                        tran_fightList_0.GetChild(i).GetComponent<Image>().sprite = this.sprite_C;
                        tran_fightList_1.GetChild(i).GetComponent<Image>().sprite = this.sprite_B;
                    }
                    else
                    {
                        tran_fightList_0.GetChild(i).GetComponent<Image>().sprite = this.sprite_B;
                        tran_fightList_1.GetChild(i).GetComponent<Image>().sprite = this.sprite_C;
                    }
                }
            }

            // Every side change ends in the move layout, hiding fight list 0.
            SetMoveState();
        }

        // 动画播放
        public void PlayAnim(int _type,bool _anim = true)
        {
            bool isPlayAnim = false;
            Vector3 endPos = new Vector3(0, 0, 0);
            if (_type == -1)// 开始动画
            {
                // For the opening spin, z is -3599 degrees.
                endPos.z = -3599;
                this.endPos = endPos;
                isPlayAnim = true;
                // Restarts the step count for the 11/12 sequence.
                num = 3;
            }
            else if(_type <= 6)
            {
                endPos.z = -30 * _type + 16;
                this.endPos = endPos;
                isPlayAnim = true;
            }
            else if (_type == 11 || _type == 12)
            {
                num++;

                // Repeating the same step type advances two positions instead of one. From num 3,
                // a first 11 gives num 4 and z = -60*4+31 = -209. A second 11 gives num 6 and
                // -329.
                if(oldIndex == _type)
                {
                    num++;
                }
               


                endPos.z = -60 * num + 31;
                isPlayAnim = true;
            }
            // oldIndex is updated even for types that produce no rotation, such as 7 to 10, so
            // those still break a repeat of 11 or 12.
            oldIndex = _type;
            if (isPlayAnim == false) return;
            if (tweenAnim != null)
            {
                // Kills the running tween so two rotations never fight over the circle. Its
                // onComplete is then skipped.
                tweenAnim.Kill();
                tweenAnim = null;
            }
           if(_anim == false)
            {
                // A jump without animation skips the completion logic, so it neither zeroes the
                // circle nor switches to the fight state.
                TurnCircle.localEulerAngles = endPos;
                return;
            }



            this.tweenAnim = DOTween.Sequence();
            this.tweenAnim.Append(TurnCircle.DOLocalRotate(endPos,1).SetEase(Ease.OutBack));
            this.tweenAnim.onComplete = () =>
            {
                if (_type == -1)
                {
                    TurnCircle.localEulerAngles = Vector3.zero;
                }
                // num is read when the tween finishes, not when it starts. Steps 11 then 12 from
                // num 3 reach 5 and switch to the fight lists.
                if(num>=5)
                {
                    SetFightState() ;
                }
                
            };
        }

        
       
        // 设置战斗状态
        public void  SetFightState()
        {
            this.tran_moveList.gameObject.SetActive(false);
            this.tran_iconList.gameObject.SetActive(false);
            this.tran_fightList_0.gameObject.SetActive(true);
            this.tran_fightList_1.gameObject.SetActive(true);
        }

        // 设置移动状态
        public void SetMoveState()
        {
            this.tran_moveList.gameObject.SetActive(true);
            this.tran_iconList.gameObject.SetActive(true);
            this.tran_fightList_0.gameObject.SetActive(false);
            this.tran_fightList_1.gameObject.SetActive(true);
        }

        /// <summary>
        /// The value is set here but never read in the code shown.
        /// </summary>
        float animTime = 0.2F;
        /// <summary>
        /// Holds the last _type given to PlayAnim, with -1 before any call. It is compared to spot
        /// a repeated 11 or 12.
        /// </summary>
        int oldIndex = -1;
        /// <summary>
        /// Holds the step position of the circle during the 11/12 phase. The opening spin sets it
        /// to 3.
        /// </summary>
        int num = -1;
        Vector3 endPos = Vector3.zero;
    }
}
