/*
 * Shows the troop models on a combat skill card. Children are grouped by troop level: child n-1
 * holds one slot per troop for level n. The first child of each slot carries the MeshRenderer
 * whose main texture is swapped. SetData picks the group from cardProperty.Forces and fills its
 * slots from fightCard.ArmyCids, padding the rest with an add-card texture. SetEffShow replays a
 * slot effect and the shared effect and hides both after three seconds. GetItemTran returns one
 * slot.
 */
using DG.Tweening;
using UnityEngine;
using BrinoVex;
using Zero;


namespace GalneDor
{
    /// <summary>
    /// 部队：战斗界面战法卡的部队管理类
    /// </summary>
    public class CombatCardTroopsManage : AView
    {

        //强化部队时用到动画  
        public Transform fx_jiarubudui_kedaibing;
        
        protected override void OnInit(object data)
        {
            base.OnInit(data);

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }


        public void SetData(CardData _carddata)
        {
            //没有卡牌数据时，
            if (_carddata == null
                )
            {
                transform.gameObject.SetActive(false);
                return;
            }
            // A Forces value of zero or below hides the whole view.
            int _mubingLv = _carddata.cardProperty.Forces;
            if (_mubingLv <= 0)
            {
                transform.gameObject.SetActive(false);
                return;
            }

            int childnum = transform.childCount;
            //关闭所有显示
            for (int i = 0; i < childnum - 1; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
            // Example: Forces 2 with 4 children selects child 1. If childnum is not greater than
            // Forces, no group is shown, but the view is still made active below.
            if (_mubingLv > 0 && childnum > _mubingLv)
            {
                Transform parent = transform.GetChild(_mubingLv - 1);
                //对应等级下的每个部队模型
                for (int i = 0; i < parent.childCount; i++)
                {
                    var itemTran = parent.GetChild(i);
                    //初始化占位显示
                    if (_carddata.fightCard.ArmyCids.Count > i)
                    {
                        //根据模型特定的材质进行替换
                        SetCardShow(itemTran, _carddata.fightCard.ArmyCids[i]);
                    }
                    else
                    {
                        // Slots beyond the number of army ids get "9999", which SetCardShow turns
                        // into the add-card texture.
                        SetCardShow(itemTran, "9999");
                    }

                }
                parent.gameObject.SetActive(true);
            }
            
            transform.gameObject.SetActive(true);
        }

        /// <summary>
        /// 设置展示
        /// </summary>
        /// <param name="_tran"></param> ///节点
        /// <param name="_id"></param> ///id
        public void SetCardShow(Transform _tran, string _id)
        {
            if (_tran == null)
                return;
            Texture cardTex = null; 

            if (_id != "9999")
            {
                // The troop texture comes from the looked-up card's version and icon, using the
                // troops icon type.
                CardData cardData = FightStaticData.GetAllFightCard(_id);
                //获取卡牌的部队icon资源
                cardTex = CardDataTool.GetCardIcon<Texture>(cardData.cardBase.Cversion,cardData.cardBase.Icon,(int)CardIconType.troops);
                
            }
            else
            {
                cardTex = ResMgr.Ins.Load<Texture>("combat/art/cardAdd.png");
            }
            // Renderer.material gives this renderer its own material instance, so setting _MainTex
            // changes only this slot.
            _tran.GetChild(0).GetComponent<MeshRenderer>().material.SetTexture("_MainTex", cardTex);
        }

        /// <summary>
        /// 显示升级部队的效果
        /// </summary>
        public void SetEffShow(int _maxNum,int _num,int _type = 0)
        {
            int childnum = transform.childCount;
            Transform _tran_eff = null;
            if (childnum > _num)
            {
                // Both indices are 1-based. Example: _maxNum 3 and _num 2 select child 2 and,
                // inside it, slot 1.
                Transform tran = transform.GetChild(_maxNum - 1).GetChild(_num - 1);
                // Type 0 plays the slot's third child. Any other type plays its second child.
                if (_type == 0)
                    _tran_eff = tran.GetChild(2);
                else
                    _tran_eff = tran.GetChild(1);
                if (_tran_eff != null)
                {
                    // Turning the object off and then on restarts anything that begins when it is
                    // enabled.
                    _tran_eff.gameObject.SetActive(false);
                    _tran_eff.gameObject.SetActive(true);
                }
            }

            if (fx_jiarubudui_kedaibing != null) {
                Debug.Log(" -----  fx_jiarubudui_kedaibing = " + fx_jiarubudui_kedaibing);
                fx_jiarubudui_kedaibing.gameObject.SetActive(false);
                fx_jiarubudui_kedaibing.gameObject.SetActive(true);
            }

			// After three seconds both effects are hidden. _tran_eff is null when no slot effect
			// was found, and the check skips it.
			DOVirtual.DelayedCall(3f, () =>
			{
                if (fx_jiarubudui_kedaibing != null)
                {
					fx_jiarubudui_kedaibing.gameObject.SetActive(false);
				}
				if (_tran_eff != null) {
					_tran_eff.gameObject.SetActive(false);
				}
			});
			
		}

        /// <summary>
        /// 获取某个部队节点
        /// </summary>
        /// <returns></returns>
        public Transform GetItemTran(int _maxNum, int _num)
        {
            int childnum = transform.childCount;
            Transform tran = null;
            if (childnum > _num)
            {
                // Here _num is a 0-based slot index, while SetEffShow subtracts one from it.
                tran = transform.GetChild(_maxNum - 1).GetChild(_num);
            }

            return tran;
        }
    }
}
