/*
 * Drives the combat HUD's turn and phase display. SetStage picks the self or opponent bout row by
 * player ID and lights one of its child images per stage, while SetStageNormal and setFightBout
 * switch the combat icon and the phase text between the action and battle phases. The lit Image is
 * kept in currImgBout so the next stage can swap it to an off sprite before lighting another.
 * BoutInif places the two rows according to which side moves first, and SetTiopShow_Summon fades
 * two prompt images in or out based on FightStaticData's call count.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class Panle_FightStateInfo : AView
    {

        /// <summary>
        /// Shared by all instances, so the prefab is loaded from the bundle only once.
        /// </summary>
        private static GameObject mgeObj;

        private Transform tran_bout_self;
        private Transform tran_bout_other;

        private Transform tran_img_combat;
        private Transform tran_text_bout;


        private Transform tran_action_move_low;//迁徙回合结束动画
        private Transform tran_action_lvup_low;//升级回合结束动画
        private Transform tran_action_normal1_low;//正常回合结束动画1
        private Transform tran_action_normal2_low;//正常回合结束动画2

        private Transform tran_action_move;//迁徙回合结束动画
        private Transform tran_action_lvup;//升级回合结束动画
        private Transform tran_action_normal1;//正常回合结束动画1
        private Transform tran_action_normal2;//正常回合结束动画2

        private TextMeshProUGUI text_bout;

        private Image img_combatIcon;
        private Image currImgBout;


        public Panle_CardInfoItem currShowCard;

        public static Panle_CardInfo Init(Transform _parent, object data = null)
        {

            if (mgeObj==null)
            {
                mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfo.prefab");
            }

            return ViewFactory.Create<Panle_CardInfo>(mgeObj, _parent, data);
        }
        protected override void OnInit(object data)
        {
                              
            base.OnInit(data);
            BoutTranInit();        

        }

        public void SetTiopShow()
        {
            SetTiopShow_Summon(false);
      
        }

        public void SetTiopShow_Summon(bool _isAnim=false)
        {
            // Both prompt nodes are needed; if either is missing, nothing changes.
            if (tran_action_normal1 == null || tran_action_normal2 == null)
            {
                return;
            }

            // On the opponent's turn, both prompts fade out.
            if (FightStaticData.operateType == CombatEum.PlayerType.other)
            {
                ImgAnim(tran_action_normal1,false, true);
                ImgAnim(tran_action_normal2,false, true);
                return;
            }
       
            // Cases: outside the move state or with 3 or more calls, both fade out; with 0 calls,
            // both fade in; with 1 call, the first fades out and the second is shown at once; with
            // 2 calls, the first is hidden at once and the second fades out.
            if (!FightStaticData.IsMoveState() || FightStaticData.currBoutCallNum >= 3)
            {
                ImgAnim(tran_action_normal1, false, true);
                ImgAnim(tran_action_normal2, false, true);
            }
            else if (FightStaticData.currBoutCallNum == 0)
            {
                ImgAnim(tran_action_normal1, true, true);
                ImgAnim(tran_action_normal2, true, true);
            }
            else if (FightStaticData.currBoutCallNum == 1)
            {
                ImgAnim(tran_action_normal1, false, true);
                ImgAnim(tran_action_normal2, true, false);
            }
            else
            {
                ImgAnim(tran_action_normal1, false, false);
                ImgAnim(tran_action_normal2, false, true);
            }
        }

        /// <summary>
        /// 图片动画的简略写法
        /// </summary>
        /// <param name="_tran"></param>
        /// <param name="_isShow"></param>
        /// <param name="_isAnim"></param>
        private void ImgAnim(Transform _tran,bool _isShow,bool _isAnim)
        {
            if (_tran == null)
            {
                return;
            }
            Image _image = _tran.GetComponent<Image>();
            // Without animation, the image is reset to plain white and the node is switched at
            // once.
            if (!_isAnim)
            {
                if (_image!=null)
                {
                    _image.color = Color.white;
                }                
                _tran.gameObject.SetActive(_isShow);
            }
            else
            {
                // When fading in, the node is activated with FightStaticData.lucencyColor so
                // DOFade raises alpha from that color's alpha to 1.
                if (_isShow)
                {
                    if (_image != null)
                    {
                        _image.color = FightStaticData.lucencyColor;
                    }
                    _tran.gameObject.SetActive(_isShow);
                }

                // Target alpha is 1 to show and 0 to hide; the fade lasts 1.4 seconds.
                int b = _isShow ? 1 : 0;
                if (_image != null)
                {

                    Sequence s = DOTween.Sequence();
                    s.Append(_image.DOFade(b, 1.4f));
                    // After the fade, the node's active state is applied; a shown image is also
                    // set back to plain white.
                    s.onComplete += () =>
                    {
                        _tran.gameObject.SetActive(_isShow);
                        if (_isShow)
                        {
                            _image.color = Color.white;
                        }
                    };
                }


            }

        }

        /// <summary>
        /// 回合阶段动画节点初始化
        /// </summary>
        private void BoutTranInit()
        {


            // Type 1 only clears currImgBout and touches neither img_combatIcon nor text_bout,
            // which are only fetched on the next lines.
            SetStageNormal(1);

            img_combatIcon = tran_img_combat.GetComponent<Image>();  
            text_bout = tran_text_bout.GetComponent<TextMeshProUGUI>();
            
        }

        public void BoutInif()
        {        
                        
            FightDebug.Log(" -----  回合显示位置 ------  FightStaticData.currBoutSenteType = " + FightStaticData.currBoutSenteType);
            // The side that moves first sits at x = -460 and the other at -428; the self row stays
            // at y = -24 and the opponent row at y = 24.
            if (FightStaticData.currBoutSenteType == CombatEum.PlayerType.self)
            {
                tran_bout_self.localPosition = new Vector3(-460, -24, 0);
                tran_bout_other.localPosition = new Vector3(-428, 24, 0);
            }   
            else
            {
                tran_bout_self.localPosition = new Vector3(-428, -24, 0);
                tran_bout_other.localPosition = new Vector3(-460, 24, 0);
            }
            
        }
   

        public void SetStageNormal(int _type=0)
        {
            // Dropping the lit image means the next SetStage has nothing to swap to an off sprite.
            currImgBout = null;
         
            // Only type 0 resets the icon and the phase text; any other type only clears
            // currImgBout.
            if (_type == 0)
            {
                img_combatIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
                text_bout.text = "行动阶段";

            }
            FightDebug.Log(" *********** -------------- 重置 回合显示 ");
        }

        /// <summary>
        /// 设置回合阶段信息
        /// </summary>
        public void SetStage(CombatEum.PlayerType _lastPlayer,string _playerID,int _stageType)
        {
   
            FightDebug.Log(" 设置游戏阶段信息 +++++++++++ _stageType = " + _stageType);     
            FightDebug.Log(" 设置游戏阶段信息 +++++++++++ _playerID = " + _playerID);

            FightStaticData.isClickExchange = true;
            // A missing or "-1" player ID, or stage -1, resets the display to the plain action
            // phase.
            if (string.IsNullOrEmpty(_playerID)|| _playerID=="-1"|| _stageType==-1)
            {
                SetStageNormal(0);
                return;
            }

            string _imgName_on = "";
            string _imgName_off = "";
            string _action_off = "";
            string _imgName_Fight_off = "";
            Transform _tran_bout;
            // Sprites depend on whose stage it is: the local player's ID gets the own-side images
            // and img_battle_on.png for battle, and any other ID gets the enemy images and
            // img_battle_off.png.
            if (GameStaticData.PlayerID == _playerID)
            {
                _tran_bout = tran_bout_self;
                _imgName_on = "img_own_on.png";               
                _imgName_off = "img_own_off.png";
                _imgName_Fight_off = "img_battle_on.png";               
                _action_off = "img_ene_off.png";
            }
            else
            {
                _tran_bout = tran_bout_other;
                _imgName_on = "img_ene_on.png";
       
                _imgName_off = "img_ene_off.png";
                _imgName_Fight_off = "img_battle_off.png";
                _action_off = "img_own_off.png";

            }

            // Except at stage 1, the image lit by the previous stage gets the _action_off sprite
            // before anything new is lit.
            if (_stageType != 1)
            {
                FightDebug.Log(" +++++++++ _imgName_off " + _imgName_off);
                //设置上一阶段状态图 暗淡
                if (currImgBout != null)
                {
                    currImgBout.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", _action_off);
                }
            }

            // Stage 1 only resets the battle icon; 2, 3 and 4 light child 0, 1 and 2 of the bout
            // row; 5 lights no child but still resets the icon and text; 6, 7 and 8 switch to the
            // battle phase. Any other value changes nothing beyond the off-sprite step above.
            switch (_stageType)
            {
      
                    case 1:
                        img_combatIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
                        break;
                    case 2:
                        setBout(_tran_bout, 0, _imgName_on);
                        break;
                    case 3:
                        setBout(_tran_bout, 1, _imgName_on);
                        break;
                    case 4:
                        setBout(_tran_bout, 2, _imgName_on);
                        break;
                    case 5:
                        setBout(_tran_bout, -1, _imgName_on);
                        break;
                    case 6:                                        
                        setFightBout(_imgName_Fight_off);
                        break;
                // 额外战斗阶段
                    case 7:
                        setFightBout(_imgName_Fight_off);
                        break;
                    // 咆哮战斗阶段
                    case 8:
                        setFightBout(_imgName_Fight_off);
                        break;
            }
        }


        private void setBout(Transform _tran,int _index,string _imgName)
        {

            // A negative index skips lighting and leaves currImgBout unchanged, so stage 5 after
            // stage 4 keeps child 2 as the image that the following stage switches off.
            if (_index >= 0)
            {
                // GetChild throws if the row has fewer than _index + 1 children.
                currImgBout = _tran.GetChild(_index).GetComponent<Image>();
         
                currImgBout.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", _imgName);
            }
            
          
            img_combatIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", "img_battle_off.png");
            if (tran_img_combat.childCount>0)
            {
                // Only the combat icon's first child is hidden during the action phase.
                tran_img_combat.GetChild(0).gameObject.SetActive(false);
            }
            text_bout.text = "行动阶段";
        }

        /// <summary>
        /// 设置战斗阶段节点
        /// </summary>
        /// <param name="_path"></param>
        private void setFightBout(string _path)
        {
            // Clears currImgBout, so the first stage after a battle phase has no previous image to
            // switch off.
            SetStageNormal(1);
            img_combatIcon.sprite = ResMgr.Ins.Load<Sprite>("combat/art.ab", _path);
            text_bout.text = "战斗阶段";
        }
    }
}
