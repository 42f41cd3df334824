/*
 * Drives one player's board display in combat: health and cost text, head texture and an
 * attack-type icon. OnInit takes the CombatDesktop and caches components from transforms that must
 * already be assigned. SetPlayerData and SetFightUser copy a FightUser's server values onto the
 * display. Damage is collected through SetHurtList and applied in one batch by HurtCompute, which
 * clamps health at zero and ends the game when health runs out or a hurt has State 2.
 */
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using BrinoVex;

namespace GalneDor {
    public class CombatPlayerManage : AView
    {
        #region UI变量
        CombatDesktop combatDesktop;

        Transform tran_mesh_hand;
        Transform tran_text_cost;
        Transform tran_text_hp;

        TextMeshPro text_hp;
        TextMeshPro text_cost;

        MeshRenderer handRanderer;
        #endregion

        #region 系统变量
        public CombatEum.PlayerType playerType;
        public FightUser fightUser;

        /// <summary>
        /// C点数量
        /// </summary>
        public int costNum = 0;

        /// <summary>
        /// 科技点数
        /// </summary>
        public string techStr;
        Transform tran_img_attackIcon;
        SpriteRenderer spr_attackIcon;

        /// <summary>
        /// Displayed health. SyncPlayerData overwrites it from the server value, and SetHealth
        /// changes it by a delta.
        /// </summary>
        public int mHealth;

        HandCardItem currCardIten;

        /// <summary>
        /// Hurts waiting for HurtCompute. They are summed and cleared together.
        /// </summary>
        private List<Hurt> _hurtList = new List<Hurt>();
        #endregion

        protected override void OnInit(object data)
        {
            base.OnInit(data);

            combatDesktop = data as CombatDesktop;
            // The attack icon starts hidden. SetAttackIcon shows it with a fade-in.
            tran_img_attackIcon.gameObject.SetActive(false);

            this.text_hp = this.tran_text_hp.GetComponent<TextMeshPro>();
            this.text_cost = this.tran_text_cost.GetComponent<TextMeshPro>();
            this.handRanderer = this.tran_mesh_hand.GetComponent<MeshRenderer>();
            this.spr_attackIcon = this.tran_img_attackIcon.GetComponent<SpriteRenderer>();
        }

        #region 对外接口 基本信息
        /// <summary>
        /// 设置玩家数据
        /// </summary>
        public void SetPlayerData(CombatEum.PlayerType _playerType,FightUser _fightUser)
        {
            Debug.Log(" ------------ SetPlayerData -- _fightUser = "+_fightUser);
            playerType = _playerType;
            SetFightUser(_fightUser);
        }
        /// <summary>
        /// 设置战斗玩家数据
        /// </summary>
        public void SetFightUser(FightUser _fightUser,bool _isSetHP = true)
        {
            fightUser = _fightUser;
            SetCost(fightUser.FightUserBase.Cost);
            SetShow_Hand(fightUser.FightUserBase.Head);
           
            if(_isSetHP)
                SyncPlayerData(); 
        }
        

        public void UpdateNewData()
        {
           // Fetches the latest FightUser for this player's side and redraws cost, head texture
           // and health from it.
           fightUser = FightStaticData.GetNewFightUser(playerType);
           SetFightUser(fightUser);
        }
        /// <summary>
        /// 设置C点数量
        /// </summary>
        public void SetCost(int _value)
        {
            text_cost.text = _value.ToString();        
        }
        /// <summary>
        /// 设置玩家的生命显示
        /// </summary>
        public void SetHP(int _value)
        {
            // Sets the absolute health, unlike SetHealth, which adds a delta.
            Debug.Log(" SetHP *** "+this.transform.name+" ------------ ************* _value = "+_value);
          
            this.mHealth = _value;
            text_hp.text = _value.ToString();
        }
        public void SetHealth(int _value,HurtAnimType animType)
        {
            // _value is a delta, and health is floored at 0. For example, health 5 with delta -7
            // becomes 0. A floating hurt number is spawned above the player unless animType is
            // NULL.
            mHealth += _value;
            if (mHealth < 0) { 
                mHealth = 0;
            }
            if (animType != HurtAnimType.NULL)
            {
                var hurtTip = CombatHurt.Init(transform.parent, this);
                hurtTip.transform.localEulerAngles = Vector3.up * 180;
                hurtTip.transform.localPosition = transform.localPosition + Vector3.up*10;
                hurtTip.SetHurtValue(_value, 0.5f);
            }

            this.HPUpdate();
        }
        public void HPUpdate()
        {
            text_hp.text = mHealth.ToString();
        }
        /// <summary>
        /// Once a hurt with State 2 is seen, this stays true for this instance.
        /// </summary>
        bool isDie = false;
        public void SetHurtList(Hurt _hurt)
        {
            _hurtList.Add(_hurt);
        }
        public void HurtCompute()
        {
            // Sums every queued hurt's Num and applies the total as a single negative delta. For
            // example, with health 10 and hurts of 3 and 4, SetHealth(-7) leaves 3. If one of
            // those hurts had State 2, the game would still end.
            var num = 0;
            for (int i = 0, length = _hurtList.Count; i < length; i++) { 
                num += _hurtList[i].Num;
                if(!isDie && _hurtList[i].State == 2)
                {
                    isDie = true;
                }
            }

            if(_hurtList!=null && _hurtList.Count>0){
                SetHealth(num * -1, HurtAnimType.SLIDE);
                _hurtList.Clear();
            }
            // Also checked when no hurts are queued, so health already at 0 or an earlier death
            // ends the game on any call.
            if(isDie || mHealth<=0)
            {
                FightStaticData.SetGameType(GalneDor.GameType.OVER);
                if(CombatManage_Novice.Self!=null){
                CombatManage_Novice.Self.NoviceGameOver(playerType);
                }
            }
        }

        #endregion

        #region 对外接口 UI
        /// <summary>
        /// 同步玩家数据到手牌面
        /// </summary>
        public void SyncPlayerData()
        {
            FightDebug.Log(" +++++++++++ 同步服务器数据到牌面 === fightUser.FightUserBase.CurHp = "+fightUser.FightUserBase.CurHp);
           
            this.mHealth = fightUser.FightUserBase.CurHp;
            this.HPUpdate();
        }

        /// <summary>
        /// 显示玩家的头像 手牌 
        /// </summary>
        public void SetShow_Hand(string _path)
        {
            Texture t = null;
            // A path that CardDataTool.IsIntgerger rejects, or one shorter than six characters,
            // falls back to the default texture. "100081" loads "100081.png", while "12345" uses
            // "100080.png".
            if (!CardDataTool.IsIntgerger(_path) || _path.Length<6)
            {  
                t = Zero.ResMgr.Ins.Load<Texture>("playerhand.ab", "100080.png");
            }
            else
            {
                t = Zero.ResMgr.Ins.Load<Texture>("playerhand.ab", _path + ".png");
            }
            handRanderer.material.SetTexture("_MainTex",t);
        }

        /// <summary>
        /// 被攻击类型图标
        /// </summary>
        public void SetAttackIcon(int _type)
        {
            Debug.Log(" -------  被攻击类型图标 -------------- _type = "+_type);
            if (tran_img_attackIcon == null) return;
            if (spr_attackIcon == null) return;
            // Any running fade is killed first so a new call does not race an older fade-in or
            // fade-out.
            if (tween_atkIcon != null)
            {
                tween_atkIcon.Kill(false);
                tween_atkIcon = null;
            }
            // -1 fades the icon out over 0.4 seconds and hides it when the fade completes.
            if (_type == -1)
            {
                tween_atkIcon = spr_attackIcon.DOFade(0, 0.4f);
                tween_atkIcon.onComplete += (() =>
                {
                    tran_img_attackIcon.gameObject.SetActive(false);
                });
                return;
            }
            string assetPath = "";
            // Types 0 to 3 each select one trait sprite. Any other value leaves assetPath empty
            // and returns without changing the icon.
            switch (_type)
            {
                case 0:
                    assetPath = "18.png";
                    break;
                case 1:
                    assetPath = "13.png";
                    break;
                case 2:
                    assetPath = "1.png";
                    break;
                case 3:
                    assetPath = "9.png";
                    break;
            }
            if (string.IsNullOrEmpty(assetPath)) return;

            Sprite infoIcon = Zero.ResMgr.Ins.Load<Sprite>("card/trait.ab", assetPath);

            spr_attackIcon.sprite = infoIcon;
            Color c_new = spr_attackIcon.color;
            // Alpha is set to 0 before the object is shown, so the 0.4-second fade to 1 starts
            // from transparent.
            c_new.a = 0;
            spr_attackIcon.color = c_new;
            tran_img_attackIcon.gameObject.SetActive(true);

            tween_atkIcon = spr_attackIcon.DOFade(1, 0.4f);
            tween_atkIcon.onComplete += (() =>
            {
                tran_img_attackIcon.gameObject.SetActive(true);
            });
            
        }
        Tween tween_atkIcon;
        #endregion
    }
}
