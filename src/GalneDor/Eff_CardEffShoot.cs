/*
 * Spawns and animates attack effects for cards. A static factory instantiates one of three prefabs
 * chosen by AttackEffType, loading each prefab once and caching it in a static field. It also
 * records every spawned object in a shared list. InitData must run before any animation, because
 * it picks the hit prefab, stores the start position and fetches the renderer and Animator.
 * Animations either move the effect to a target and spawn a hit object there, or play an Animator
 * state and invoke a callback after a fixed delay. Show and hide states switch Animator clips,
 * guarded by a flag.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// 攻击 卡牌特效
    /// </summary>
    public class Eff_CardEffShoot : AView
    {
        /// <summary>
        /// Prefab caches shared by all instances; each one is loaded on the first Init that asks
        /// for its type.
        /// </summary>
        private static GameObject mgeObj_arrow = null;
        private static GameObject mgeObj_shield = null;
        private static GameObject mgeObj_smash = null;

        /// <summary>
        /// Every effect created through Init is appended here.
        /// </summary>
        public static List<GameObject> mgeObjs = new List<GameObject>();

        public AttackEffType attackEffType;
        public Transform startObj;
        public Transform targetObj;
        public GameObject hitObj;
        public int speed;
        public int deletetime;
        private bool stop;
        private float aimdist;
        public MeshRenderer render;
        public Animator animator;

        private float desTime = 10f;

        /// <summary>
        /// Set by ToShow and the int overload of AnimPlay_Attack, cleared by ToHide, so each show
        /// allows at most one hide clip.
        /// </summary>
        private bool currShowOrHide = true;
        /// <summary>
        /// Captured in InitData. OnEnable moves the object back here every time it becomes active.
        /// </summary>
        private Vector3 startPos = Vector3.zero;
        private Vector3 startAngles = Vector3.zero;
        private Vector3 targetPos = Vector3.zero;
        private Vector3 targetAngles = Vector3.zero;

        private Color _colot = new Color(143 / 255f, 140 / 255f, 123 / 255f, 85 / 255f);
        private Color _colot_no = new Color(85 / 255f, 85 / 255f, 85 / 255f, 48 / 255f);

        /// <summary>
        /// Returns null for any type other than ARROW, SHIELD or SMASH, or when the prefab fails to
        /// load. Otherwise it creates the view under _parent with a fixed scale, offset and 180°
        /// yaw.
        /// </summary>
        public static Eff_CardEffShoot Init(AttackEffType _attackEffType, Transform _parent, object data = null)
        {
            GameObject _objPrefabs = null;

            switch (_attackEffType)
            {
                case AttackEffType.ARROW:
                    if (mgeObj_arrow == null)
                    {
                        mgeObj_arrow = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "Eff_Arrow.prefab");
                    }
                    _objPrefabs = mgeObj_arrow;
                    break;
                case AttackEffType.SHIELD:
                    if (mgeObj_shield == null)
                    {
                        mgeObj_shield = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "cardAttackEff.prefab");
                    }
                    _objPrefabs = mgeObj_shield;
                    break;
                case AttackEffType.SMASH:
                    if (mgeObj_smash == null)
                    {
                        mgeObj_smash = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "Eff_Hammer.prefab");
                    }
                    _objPrefabs = mgeObj_smash;
                    break;
            }

            if (_objPrefabs == null) { return null; }

            var tempObj = ViewFactory.Create<Eff_CardEffShoot>(_objPrefabs, _parent, data);
            tempObj.transform.localScale = Vector3.one * 500f;
            tempObj.transform.localPosition = Vector3.up * 3f;
            tempObj.transform.localEulerAngles = Vector3.up * 180f;
            tempObj.attackEffType = _attackEffType;

            mgeObjs.Add(tempObj.gameObject);

            return tempObj;
        }

        public void InitData(Transform _statrTran, Transform _targetTran = null)
        {
            // ARROW and SHIELD both use the Hit_Bomb prefab for impact; SMASH uses
            // Hit_ShieldForce. Any other type keeps hitObj unchanged.
            switch (attackEffType)
            {
                case AttackEffType.ARROW:
                    hitObj = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "Hit_Bomb.prefab");
                    break;
                case AttackEffType.SHIELD:
                    hitObj = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "Hit_Bomb.prefab");
                    break;
                case AttackEffType.SMASH:
                    hitObj = ResMgr.Ins.Load<GameObject>("combat/model/epic_items.ab", "Hit_ShieldForce.prefab");
                    break;
            }

            speed = 20;
            deletetime = 300;
            startObj = _statrTran;
            targetObj = _targetTran;

            // Only the start transform's world pose is copied, so later movement of that transform
            // does not affect the effect.
            startPos = _statrTran.position;
            startAngles = _statrTran.eulerAngles;

            render = GetComponentInChildren<MeshRenderer>();
            animator = GetComponent<Animator>();

            // Activating here triggers OnEnable, which places the object at startPos.
            gameObject.SetActive(true);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            stop = false;
            // Because of this line, any deactivate-and-reactivate cycle, such as the one in
            // SetColor, snaps the effect back to its start position.
            this.transform.position = startPos;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        public void SetTarget(Transform _statrTran, Transform _targetTran, Action _event = null)
        {
            // Resets the local position before the move; the direction is worked out from the two
            // given transforms, not from the effect's own position.
            this.transform.localPosition = Vector3.zero;

            // Normalised direction from start to target; Unity returns a zero vector when the two
            // positions coincide. It is passed on as _angle.
            Vector3 _dir = (_targetTran.position - _statrTran.position).normalized;
            Debug.Log(" --- _angle = " + _dir);

            AnimPlay_Attack(_targetTran.position, _dir, _event);
        }

        /// <summary>
        /// 攻击
        /// </summary>
        public void AnimPlay_Attack(Vector3 _toPos, Vector3 _angle, Action _event)
        {
            // The move tween takes 0.5 seconds whatever the distance. Everything else waits for
            // its completion.
            animator.Play("cardAttack", 0);
            Sequence _sequece = DOTween.Sequence();

            _sequece.Join(transform.DOMove(_toPos, 0.5f));

            // On arrival the hit object spawns 2 units above the target and is destroyed after
            // desTime (10 s). The callback then runs, and only after that is this effect
            // destroyed.
            _sequece.onComplete += () =>
            {
                if (hitObj != null)
                {
                    GameObject _instObj = GameObject.Instantiate(hitObj, transform.parent);
                    _instObj.transform.position = _toPos + Vector3.up * 2;
                    _instObj.transform.eulerAngles = _angle;
                    GameObject.Destroy(_instObj, desTime);
                }

                if (_event != null)
                {
                    _event.Invoke();
                }

                Destroy();
            };
        }


        /// <summary>
        /// Plays the attack clip in place and re-arms ToHide. The callback fires after a fixed
        /// 0.8-second delay, not when the clip ends; neither position argument is read.
        /// </summary>
        public void AnimPlay_Attack(int _statrPos, int _toPos, Action _event)
        {
            string _pachName = "cardAttack";

            currShowOrHide = true;

            animator.Play(_pachName, 0);

            DOVirtual.DelayedCall(0.8f, () =>
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
        }


        /// <summary>
        /// Same as the int overload, except that it does not reset currShowOrHide.
        /// </summary>
        public void AnimPlay_Attack(Action _event)
        {
            string _pachName = "cardAttack";

            animator.Play(_pachName, 0);


            DOVirtual.DelayedCall(0.8f, () =>
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            });
        }

        /// <summary>
        /// Does nothing until InitData has found a renderer. Otherwise it sets the tint to the
        /// active or inactive colour.
        /// </summary>
        public void SetColor(bool _isActive)
        {
            if (render == null) { return; }

            var mat = render.material;
            if (_isActive)
            {
                mat.SetColor("_TintColor", _colot);
            }
            else
            {

                mat.SetColor("_TintColor", _colot_no);
            }
            // Cycles the GameObject off and on, which runs OnEnable again and resets the position
            // to startPos.
            gameObject.SetActive(false);
            gameObject.SetActive(true);
        }

        /// <summary>
        /// 播放 颜色变化  亮度 =TRUE   灰度 === FALSE 
        /// </summary>
        /// <param name="_isLight"></param>
        public void PlayAnimColor(bool _isLight)
        {
            // true plays the "toL" clip and false the "toG" clip, matching the light and grey
            // meanings in the summary.
            string _pachName = "cardAttack_toG";

            if (_isLight)
            {
                _pachName = "cardAttack_toL";
            }
            else
            {
                _pachName = "cardAttack_toG";
            }

            animator.Play(_pachName, 0);
        }

        /// <summary>
        /// 播放入场 亮度 =TRUE   灰度 === FALSE 
        /// </summary>
        /// <param name="_isLight"></param>
        public void ToShow(bool _isLight)
        {
            // Re-arms ToHide before playing the entry clip for light or grey.
            currShowOrHide = true;
            string _pachName = "cardAttack_HtoL";
            if (_isLight)
            {
                _pachName = "cardAttack_HtoL";
            }
            else
            {
                _pachName = "cardAttack_HtoG";
            }
            animator.Play(_pachName, 0);
        }

        /// <summary>
        /// 播放离场 亮度 =TRUE   灰度 === FALSE 
        /// </summary>
        /// <param name="_isLight"></param>
        public void ToHide(bool _isLight = true)
        {
            // Returns unless a show happened since the last hide, so a repeated hide never replays
            // the exit clip.
            if (!currShowOrHide) { return; }
            currShowOrHide = false;
            string _pachName = "cardAttack_LtoH";
            if (_isLight)
            {
                _pachName = "cardAttack_LtoH";
            }
            else
            {
                _pachName = "cardAttack_GtoH";
            }

            animator.Play(_pachName, 0);
        }

        public void SetTranParent(Transform _parent, Vector3 _pos)
        {
            // Assigning Transform.parent keeps the world position, then the local position is
            // overwritten with _pos.
            transform.parent = _parent;
            transform.localPosition = _pos;
        }
    }
}
