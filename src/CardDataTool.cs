/*
 * Static helpers for the card battle presentation: tinting a card's whole UI and renderer
 * hierarchy at once or through DOTween tweens, board geometry for a field of ten sites,
 * conversions between Chinese rule text, numeric codes and asset names, and loading card art
 * through ResMgr. No state is kept here; the position helpers read FightStaticData.senteType, and
 * the text helpers read GameStaticData.language and its lookup tables. Sites 1–5 and 6–10 act as
 * two rows of five, where a difference of 5 is the same column in the other row. The attack
 * helpers fold a site into 1–5 by subtracting 5 and take 6 minus it as the facing column, and
 * position ids carry a hundreds digit whose owner is resolved against senteType.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DG.Tweening;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;

/// <summary>
/// 卡牌表现层的一些玩法工具类
/// (1.显示相关 2.特效相关)
/// </summary>
public static class CardDataTool
{
    /// <summary>
    /// 镜头boss视角适配
    /// </summary>
    /// <param name="_tran">赋值这个镜头的位置和大小</param>
    public static void SetCameraView(Transform _tran)
    {
        if (_tran == null)
        {
            return;
        }

        // The field of view scales inversely with the screen aspect against a 16:9 reference of 31
        // degrees, then is clamped to 31–34, so only screens narrower than 16:9 get a wider view.
        // Example: 4:3 gives 31 × 1.778 / 1.333 ≈ 41.3, clamped to 34; 21:9 gives about 23.6,
        // raised to 31; the cap is reached near an aspect of 1.62.
        float size = 16.0f / 9.0f;
        // Multiplying by 1.0f forces float division; integer width over integer height would
        // truncate 1920/1080 to 1.
        float screenSize = Screen.width / (Screen.height * 1.0f);
        float fovx = 31.0f * size / screenSize;
        if (fovx > 34)
        {
            fovx = 34;
        }

        if (fovx < 31)
        {
            fovx = 31;
        }

        // Only a Camera on _tran itself is changed; without one the call does nothing, and the
        // transform's position is not touched.
        Camera ca = _tran.GetComponent<Camera>();
        if (ca != null)
        {
            ca.fieldOfView = fovx;
        }
    }
    
    /// <summary>
    /// 获取鼠标是不是右键（鼠标中键算右键）
    /// </summary>
    public static bool IsMouseRight(PointerEventData eventData)
    {
        // Middle is counted as right, so any button other than left returns true.
        if (eventData.button == PointerEventData.InputButton.Right || eventData.button == PointerEventData.InputButton.Middle)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 设置卡牌颜色动画
    /// </summary>
    public static List<Tween> SetCardColorAnim(Transform _cardTran, Color _color, float _time = 0.2f)
    {
        if (_cardTran == null)
        {
            return null;
        }

        // Every tween started is returned so the caller can kill, join or wait on them; a null
        // transform returns null rather than an empty list. Only Text, TextMeshProUGUI, Image and
        // SkeletonGraphic are animated, while SetCardColor also covers TextMeshPro, SpriteRenderer
        // and renderer materials.
        List<Tween> tweenList = new List<Tween>();
        // The true argument includes inactive children, so hidden parts are recoloured too and
        // match when shown later.
        Text[] texts = _cardTran.GetComponentsInChildren<Text>(true);
        for (int i = 0; i < texts.Length; i++)
        {
            tweenList.Add(texts[i].DOColor(_color,_time));
        }
        TMPro.TextMeshProUGUI[] tmpUGUIs = _cardTran.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
        for (int i = 0; i < tmpUGUIs.Length; i++)
        {
            tweenList.Add(tmpUGUIs[i].DOColor(_color,_time));
        }

        UnityEngine.UI.Image[] images = _cardTran.GetComponentsInChildren<UnityEngine.UI.Image>(true);
        for (int i = 0; i < images.Length; i++)
        {
            // Same three exclusions as in SetCardColor: images whose parent is tran_promotionTip,
            // the image named tran_img_back_particle, and any image whose name contains
            // Greatcardlight keep their own colour; keep both lists in step when adding card
            // parts.
            if (images[i].transform.parent != null && images[i].transform.parent.name == "tran_promotionTip")
                continue;
            if(images[i].transform.name == "tran_img_back_particle")
                continue;
            if (images[i].transform.name.Contains("Greatcardlight"))
                continue;
            // Each tween runs for _time seconds, 0.2 by default, starting from the image's current
            // colour.
            tweenList.Add(images[i].DOColor(_color,_time));
        }
        Spine.Unity.SkeletonGraphic[] sgs = _cardTran.GetComponentsInChildren<Spine.Unity.SkeletonGraphic>(true);
        for (int i = 0; i < sgs.Length; i++)
        {
            tweenList.Add(sgs[i].DOColor(_color,_time));
        }

        return tweenList;
    }

    /// <summary>
    /// 设置卡牌颜色
    /// </summary>
    public static void SetCardColor(Transform _cardTran, Color _color)
    {
        if (_cardTran == null)
        {
            return;
        }

        // Sets colours at once, with no tween, across every text, image, sprite, 3D renderer and
        // Spine graphic under the card, inactive ones included; a null transform is ignored.
        Text[] texts = _cardTran.GetComponentsInChildren<Text>(true);
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].color = _color;
        }
        TMPro.TextMeshProUGUI[] tmpUGUIs = _cardTran.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true);
        for (int i = 0; i < tmpUGUIs.Length; i++)
        {
            tmpUGUIs[i].color = _color;
        }
        TMPro.TextMeshPro[] tmpCeShis = _cardTran.GetComponentsInChildren<TMPro.TextMeshPro>(true);
        for (int i = 0; i < tmpCeShis.Length; i++)
        {
            tmpCeShis[i].color = _color;
        }
        UnityEngine.UI.Image[] images = _cardTran.GetComponentsInChildren<UnityEngine.UI.Image>(true);
        for (int i = 0; i < images.Length; i++)
        {
            if (images[i].transform.parent != null && images[i].transform.parent.name == "tran_promotionTip")
                continue;
            if(images[i].transform.name == "tran_img_back_particle")
                continue;
            if (images[i].transform.name.Contains("Greatcardlight"))
                continue;
            images[i].color = _color;
        }
        SpriteRenderer[] spriteRenderers = _cardTran.GetComponentsInChildren<SpriteRenderer>(true);
        for (int i = 0; i < spriteRenderers.Length; i++)
        {
            // Sprites use the same exclusions as images, plus the back sprite named tran_img_back.
            if (spriteRenderers[i].transform.parent != null && spriteRenderers[i].transform.parent.name == "tran_promotionTip")
                continue;
            if(spriteRenderers[i].transform.name == "tran_img_back_particle")
                continue;
            if(spriteRenderers[i].transform.name == "tran_img_back")
                continue;
            spriteRenderers[i].color = _color;
        }
        //3d卡
        Renderer[] materialImages = _cardTran.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < materialImages.Length; i++)
        {
            // Renderers whose name contains eff, which already covers tran_kuang_eff, or
            // Greatcardlight are skipped so effect layers keep their colour.
            if (materialImages[i].transform.name == "tran_kuang_eff" || materialImages[i].transform.name.Contains("eff")
                                                                     || materialImages[i].transform.name.Contains("Greatcardlight"))
            {
                continue;
            }

            // Renderer.materials hands back per-renderer material instances, so tinting them
            // leaves the shared material assets used by other cards unchanged.
            Material[] mats = materialImages[i].materials;
            for (int j = 0; j < mats.Length; j++)
            {
                mats[j].color = _color;
                // Both the standard colour and the shader's _MainColor property are set, so
                // shaders reading either one are tinted.
                mats[j].SetColor("_MainColor", _color);
            }
        }
        Spine.Unity.SkeletonGraphic[] sgs = _cardTran.GetComponentsInChildren<Spine.Unity.SkeletonGraphic>(true);
        for (int i = 0; i < sgs.Length; i++)
        {
            sgs[i].color = _color;
        }
    }

    /// <summary>
    /// 获取可以移动的格子
    /// </summary>
    /// <param name="cardData">原始位置</param>
    /// <returns>返回的位置的列表</returns>
    public static List<int> GetCanMoveSite(CardData cardData)
    {
        // Every site 1 to 10 is compared with the card's site: a difference of 5 is the same
        // column in the other row, and a difference of 1 is a side neighbour except across the 5–6
        // boundary between the rows. Examples: site 3 gives [2, 4, 8], site 6 gives [1, 7], site 5
        // gives [4, 10]; results come out in ascending site order.
        List<int> poses = new List<int>();
        for (int i = 1; i <= 10; i++)
        {
            //算下方
            int fightSite = cardData.fightSite;
            int dif = fightSite - i;
            if (System.Math.Abs(dif) == 5)
            {
                poses.Add(i);
            }
            else if (dif == 1)
            {
                //左移
                if (fightSite != 6)
                {
                    poses.Add(i);
                }
            }
            else if (dif == -1)
            {
                //右移
                if (fightSite != 5)
                {
                    poses.Add(i);
                }
            }
        }

        return poses;
    }

    /// <summary>
    /// 获取移动特效的路径
    /// </summary>
    public static string GetMoveEffPath(int _startPos, int _toPos)
    {
        string path = "";
        // Same adjacency as GetCanMoveSite and GetPosDir: a target 5 higher shows the down arrow,
        // 5 lower the up arrow, and side steps left or right. Example: 3 to 8 gives dif −5 and
        // tag_move_down.png; 6 to 5 and any non-adjacent pair return an empty string.
        int dif = _startPos - _toPos;
        if (System.Math.Abs(dif) == 5)
        {
            if (dif < 0)
            {
                path = "tag_move_down.png";
            }
            else
            {
                path = "tag_move_up.png";
            }
        }
        else if (dif == 1)
        {
            //左移
            if (_startPos != 6)
            {
                path = "tag_move_left.png";
            }
        }
        else if (dif == -1)
        {
            //右移
            if (_startPos != 5)
            {
                path = "tag_move_right.png";
            }
        }

        return path;
    }

    /// <summary>
    /// 获取卡牌攻击特效路径,箭头攻击 不能攻击(现在玩法上只能箭头攻击不能攻击)
    /// </summary>
    public static string GetCardAttPath(int _pos)
    {
        // Sites 1–5 get the shield image; anything above 5, including hundreds-prefixed ids such
        // as 103, gets the arrow image.
        if (_pos <= 5)
        {
            return "tag_call_shield_atkless.png";
        }
        else
        {
            return "tag_call_arrow_atkless.png";
        }
    }
    
    /// <summary>
    /// 设置某位置以下所有层级
    /// </summary>
    public static void SetTransformLayer(Transform _tran, string _layerName)
    {
        if (_tran != null)
        {
            // Sets the sorting layer by name on every Renderer under _tran, inactive ones
            // included; a null transform is ignored.
            Renderer[] renderers = _tran.GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].sortingLayerName = _layerName;
            }
        }
    }

    public static void SetTransformLayer(Transform _tran, int _layerID)
    {
        if (_tran != null)
        {
            // This overload sets GameObject.layer on _tran and every descendant, since
            // GetComponentsInChildren<Transform> includes the root itself; the value must be a
            // layer index from 0 to 31.
            Transform[] renderers = _tran.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].gameObject.layer = _layerID;
            }
        }
    }

    #region 战场内坐标

    /// <summary>
    /// 通过坐标id获取对应的玩家
    /// </summary>
    public static CombatEum.PlayerType GetPlayerTypeFromPosID(int _posID)
    {
        if (FightStaticData.senteType == CombatEum.PlayerType.self)
        {
            // The hundreds digit of the id names a side: when senteType is self, 1xx is self and
            // 2xx is other; otherwise 1xx is other. Example: id 105 with senteType other returns
            // other.
            int type = _posID / 100;
            if (type == 1)
            {
                return CombatEum.PlayerType.self;
            }
            else if (type == 2)
            {
                return CombatEum.PlayerType.other;
            }
        }
        else
        {
            // In this branch every id whose hundreds digit is not 1, including bare sites 1–10
            // with digit 0, is self.
            int type = _posID / 100;
            if (type == 1)
            {
                return CombatEum.PlayerType.other;
            }
            else
            {
                return CombatEum.PlayerType.self;
            }
        }

        // Reached only when senteType is self and the hundreds digit is neither 1 nor 2, for
        // example a bare site such as 7.
        return CombatEum.PlayerType.self;
    }

    /// <summary>
    /// 根据坐标返回对应的进攻方向
    /// </summary>
    /// <param name="_site"></param>
    /// <param name="_playType"></param>
    /// <returns></returns>
    public static int GetFightSite(int _site, CombatEum.PlayerType _playType)
    {
        // getNum gives 100 or 200, the hundreds offset of that player's ids. A site up to the
        // offset is returned unchanged; above it, the remainder strips the offset. Example: offset
        // 200 turns 205 into 5 but leaves 105 as 105; offset 100 turns 205 into 5 as well.
        int num = getNum(_playType);
        if (_site <= num)
        {
            return _site;
        }
        else
        {
            return _site % num;
        }
    }

    /// <summary>
    /// 根据坐标返回对应的进攻方向
    /// </summary>
    /// <param name="_site"></param>
    /// <param name="_playType"></param>
    /// <returns></returns>
    public static int SetFightSite(int _site, CombatEum.PlayerType _playType)
    {
        // Inverse of GetFightSite for bare sites: anything below the offset gets it added, so 3
        // becomes 103 or 203, while ids at or above the offset pass through. Round trip with
        // offset 200: 3 → 203 → 3.
        int num = getNum(_playType);
        if (_site < num)
        {
            return _site + num;
        }
        else
        {
            return _site;
        }
    }

    #region 攻击方向
    
    /// <summary>
    /// 判断是否可以攻击指定目标
    /// </summary>
    public static bool IsCanAttackPos(CardData _fromCard,int _toCardPos)
    {
        if (_fromCard == null)
        {
            return false;
        }
        // Both sites are folded into one row of 1–5, and 6 minus the target column is the column
        // facing it. attType "1" also reaches the two neighbouring facing columns; any other type
        // reaches only the one directly opposite. A null card can attack nothing.
        int fromSite = _fromCard.fightSite;
        int toSite = _toCardPos;
        if (fromSite > 5)
            fromSite -= 5;
        if (toSite > 5)
            toSite-= 5;
        if (_fromCard.attType == "1")
        {
            // For a folded target of 1–5, 6 − toSite is positive, so this matches the exact facing
            // column; the next test widens it by one either side.
            if(fromSite == System.Math.Abs(6 - toSite))
            {
                return true;
            }
            // Example: from 2, targets folding to 3, 4 and 5 face columns 3, 2 and 1, all within 1
            // of 2, so they pass; target 2 faces column 4, off by 2, and fails.
            if (System.Math.Abs(6 - toSite - fromSite) < 2)
                return true;
            return false;
        }
        else
        {
            // Example for other types: from 2 only a target folding to 4 qualifies, whether it
            // sits at 4 or 9.
            if(fromSite == (6 - toSite))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// 获取攻击方位 1 方可攻击     -1方不可攻击     0平行   999不判断
    /// </summary>
    /// <param name="_site"></param>
    /// <param name="_targetSite"></param>
    /// <returns></returns>
    public static int GetPosDir_Other(int _site, int _targetSite)
    {
        // Folds both sites into 1–5, mirrors the target to the column facing it, and compares: 1
        // when the own column is lower, −1 when higher, 0 when they face each other. Example: site
        // 3 against target 1 mirrors to 5, and 3 < 5 gives 1; site 2 against target 9 folds to 4,
        // mirrors to 2, giving 0.
        int dir = 999;
        if (_targetSite > 5)
            _targetSite -= 5;
        _targetSite = 6 - _targetSite;
        if (_site > 5)
            _site -= 5;
        if (_site > _targetSite)
            dir = -1;
        else if(_site < _targetSite)
            dir = 1;
        else
            dir = 0;
        return dir;
    }
    
    /// <summary>
    /// 转换结界位置到路线ID，1~5至左至右
    /// </summary>
    public static int SwitchSiteToRoad(int _site)
    {
        // The modulo strips a 1xx or 2xx side prefix, so 208 maps like 8. Both rows of a column
        // share a road: 1/6→1, 3/8→2, 5/10→3, 2/7→4, 4/9→5; anything else, including 0 and 100,
        // returns −1.
        _site %= 100;
        if (_site == 1 || _site ==6)
            return 1;
        if (_site == 3 || _site == 8)
            return 2;
        if (_site == 5 || _site == 10)
            return 3;
        if (_site == 2 || _site == 7)
            return 4;
        if (_site == 4 || _site == 9)
            return 5;
        return -1;
    }

    #endregion

    #endregion

    #region 静态方法

    /// <summary>
    /// 获取加还是减
    /// </summary>
    private static int getNum(CombatEum.PlayerType _playType)
    {
        // 100 when senteType and the given player are both self or both not self, otherwise 200;
        // this matches the hundreds digit GetPlayerTypeFromPosID reads as that player's side.
        int num = 100;
        if (FightStaticData.senteType == CombatEum.PlayerType.self)
        {
            if (_playType == CombatEum.PlayerType.self)
            {
                num = 100;
            }
            else
            {
                num = 200;
            }
        }
        else
        {
            if (_playType == CombatEum.PlayerType.self)
            {
                num = 200;
            }
            else
            {
                num = 100;
            }
        }

        return num;
    }

    /// <summary>
    /// 获取卡城表现最小花费
    /// </summary>
    public static int GetListMinCost(List<CardData> _list)
    {
        if (_list == null)
        {
            return 0;
        }

        // 1000 is the starting ceiling: a null list returns 0, an empty list returns 1000, and
        // costs above 1000 are never reported.
        int minCost = 1000;
        for (int i = 0; i < _list.Count; i++)
        {
            if (minCost > _list[i].Cost)
            {
                minCost = _list[i].Cost;
            }
        }

        return minCost;
    }

    /// <summary>
    /// 获取卡城表现最大花费
    /// </summary>
    public static int GetListMaxCost(List<CardData> _list)
    {
        if (_list == null)
        {
            return 1000;
        }

        // Starting at 0 means an empty list returns 0 and negative costs are never reported; a
        // null list returns 1000.
        int maxCost = 0;
        for (int i = 0; i < _list.Count; i++)
        {
            if (maxCost < _list[i].Cost)
            {
                maxCost = _list[i].Cost;
            }
        }

        return maxCost;
    }

    /// <summary>
    /// 获取卡牌资料类型从名称
    /// </summary>
    /// <param name="_str"></param>
    /// <returns></returns>
    public static string GetEffName(string _str)
    {
        // Checks run in this order and the first substring found wins, so text holding several
        // tags maps to the earliest test here, not the earliest in the text. A null string throws
        // from Contains; no match returns an empty string.
        if (_str.Contains("行动阶段"))
        {
            return "0";
        }

        if (_str.Contains("战争阶段"))
        {
            return "1";
        }

        if (_str.Contains("正面状态"))
        {
            return "2";
        }

        if (_str.Contains("负面状态"))
        {
            return "3";
        }

        if (_str.Contains("必发"))
        {
            return "5";
        }

        if (_str.Contains("选发"))
        {
            return "6";
        }
        
        if (_str.Contains("光环"))
        {
            return "7";
        }
        
        if (_str.Contains("持续"))
        {
            return "8";
        }

        if (_str.Contains("触发"))
        {
            return "9";
        }

        if (_str.Contains("增幅"))
        {
            return "10";
        }

        if (_str.Contains("法术"))
        {
            return "11";
        }

        if (_str.Contains("作战"))
        {
            return "12";
        }

        // 主动1 to 主动5 map to 13–17, and 起动 and 启动 further down share 13 with 主动1.
        if (_str.Contains("主动1"))
        {
            return "13";
        }

        if (_str.Contains("主动2"))
        {
            return "14";
        }

        if (_str.Contains("主动3"))
        {
            return "15";
        }

        if (_str.Contains("主动4"))
        {
            return "16";
        }

        if (_str.Contains("主动5"))
        {
            return "17";
        }

        if (_str.Contains("回合唯一"))
        {
            return "18";
        }

        if (_str.Contains("时点唯一"))
        {
            return "19";
        }

        // 攻击条件 is tested before 发动条件; no key here maps to code 4.
        if (_str.Contains("攻击条件"))
        {
            return "20";
        }

        if (_str.Contains("墓地发动"))
        {
            return "21";
        }

        if (_str.Contains("攻击特效"))
        {
            return "22";
        }

        if (_str.Contains("起动"))
        {
            return "13";
        }
        if (_str.Contains("启动"))
        {
            return "13";
        }
        
        if (_str.Contains("发动条件"))
        {
            return "23";
        }

        if (_str.Contains("手牌发动"))
        {
            return "24";
        }
        
        if (_str.Contains("手牌有效"))
        {
            return "24";
        }

        if (_str.Contains("使用者"))
        {
            return "25";
        }

        return "";
    }

    /// <summary>
    /// 获取特性index
    /// </summary>
    /// <returns></returns>
    public static int GetTraitID(string _str)
    {
        // Returns 1–19 for the first trait found in this order, 0 for none; GetTraitStr maps the
        // same numbers back, so a new trait must be added to both with the same id. A null string
        // throws.
        if (_str.Contains("粉碎"))
        {
            return 1;
        }

        if (_str.Contains("先制"))
        {
            return 2;
        }

        if (_str.Contains("阻挡"))
        {
            return 3;
        }

        if (_str.Contains("护甲"))
        {
            return 4;
        }

        if (_str.Contains("再生"))
        {
            return 5;
        }

        if (_str.Contains("庞大"))
        {
            return 6;
        }

        if (_str.Contains("迟缓"))
        {
            return 7;
        }

        if (_str.Contains("敏捷"))
        {
            return 8;
        }

        if (_str.Contains("吸血"))
        {
            return 9;
        }

        if (_str.Contains("飞翔"))
        {
            return 10;
        }

        if (_str.Contains("军团"))
        {
            return 11;
        }

        if (_str.Contains("魔法"))
        {
            return 12;
        }

        if (_str.Contains("远程"))
        {
            return 13;
        }

        if (_str.Contains("普通"))
        {
            return 14;
        }

        if (_str.Contains("高级"))
        {
            return 15;
        }

        if (_str.Contains("英雄"))
        {
            return 16;
        }

        if (_str.Contains("传奇"))
        {
            return 17;
        }

        if (_str.Contains("近战"))
        {
            return 18;
        }

        // 法术 is tested last, so text that also contains any earlier trait returns that trait
        // instead.
        if (_str.Contains("法术"))
        {
            return 19;
        }

        return 0;
    }

    /// <summary>
    /// 获取特性字符串
    /// </summary>
    /// <returns></returns>
    public static string GetTraitStr(string _str)
    {
        // Exact comparison only: "01" or " 1" return an empty string, as does any id outside 1–19.
        if (_str == "1")
        {
            return "粉碎";
        }

        if (_str == "2")
        {
            return "先制";
        }

        if (_str == "3")
        {
            return "阻挡";
        }

        if (_str == "4")
        {
            return "护甲";
        }

        if (_str == "5")
        {
            return "再生";
        }

        if (_str == "6")
        {
            return "庞大";
        }

        if (_str == "7")
        {
            return "迟缓";
        }

        if (_str == "8")
        {
            return "敏捷";
        }

        if (_str == "9")
        {
            return "吸血";
        }

        if (_str == "10")
        {
            return "飞翔";
        }

        if (_str == "11")
        {
            return "军团";
        }

        if (_str == "12")
        {
            return "魔法";
        }

        if (_str == "13")
        {
            return "远程";
        }

        if (_str == "14")
        {
            return "普通";
        }

        if (_str == "15")
        {
            return "高级";
        }

        if (_str == "16")
        {
            return "英雄";
        }

        if (_str == "17")
        {
            return "传奇";
        }

        if (_str == "18")
        {
            return "近战";
        }

        if (_str == "19")
        {
            return "法术";
        }

        return "";
    }

    /// <summary>
    /// 获取稀有度ID
    /// </summary>
    public static int GetQualityID(string _str)
    {
        // Ids run 1–5 in the order tested, 0 when no rarity name is present.
        if (_str.Contains("原石"))
        {
            return 1;
        }

        if (_str.Contains("黄铜"))
        {
            return 2;
        }

        if (_str.Contains("铸银"))
        {
            return 3;
        }

        if (_str.Contains("黄金"))
        {
            return 4;
        }

        if (_str.Contains("宝钻"))
        {
            return 5;
        }

        return 0;
    }

    /// <summary>
    /// 根据卡牌获取对应的卡框
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public static string GetCardBoxID(Lorlania.Card card)
    {
        // The "999999" version returns the default frame before any property lookup.
        if (card.Cversion == "999999")
        {
            return "kuang_RL";
        }

        Lorlania.CardProperty tempData = GameStaticData.GetCardProperty(card.Cpid);
        string[] temp = card.Cversion.Split('.');
        if (temp.Length > 3 && temp[3].Equals("2") && !tempData.ReraDegree.Equals("原石") && !tempData.ReraDegree.Equals("黄铜"))
            return "kuang_NFT";
        // Otherwise the frame follows the first faction word found in Cardbox, falling back to
        // kuang_RL, the same frame the first faction uses.
        if (tempData.Cardbox.Contains("人类"))
        {
            return "kuang_RL";
        }

        if (tempData.Cardbox.Contains("精灵"))
        {
            return "kuang_JL";
        }

        if (tempData.Cardbox.Contains("恶魔"))
        {
            return "kuang_EM";
        }

        if (tempData.Cardbox.Contains("亡灵"))
        {
            return "kuang_WL";
        }
        else
        {
            return "kuang_RL";
        }
    }

    /// <summary>
    /// 获取对应中文的属性
    /// </summary>
    public static string GetCardTech(string str)
    {
        // Converts both ways: a one-letter code gives its Chinese name, and a Chinese name gives
        // its letter. Any other input, including 魔法 and unknown letters, reaches the last branch
        // and returns "M". A null string throws from Equals.
        string res = "";
        if (str.Equals("O"))
        {
            res = "秩序";
        }
        else if (str.Equals("F"))
        {
            res = "自由";
        }
        else if (str.Equals("E"))
        {
            res = "荒邪";
        }
        else if (str.Equals("H"))
        {
            res = "荣耀";
        }
        else if (str.Equals("B"))
        {
            res = "信仰";
        }
        else if (str.Equals("M"))
        {
            res = "魔法";
        }

        //默认为魔法属性 中-英
        else if (str.Equals("秩序"))
        {
            res = "O";
        }
        else if (str.Equals("自由"))
        {
            res = "F";
        }
        else if (str.Equals("荒邪"))
        {
            res = "E";
        }
        else if (str.Equals("荣耀"))
        {
            res = "H";
        }
        else if (str.Equals("信仰"))
        {
            res = "B";
        }
        else
        {
            res = "M";
        }

        return res;
    }

    /// <summary>
    /// 获取晋升等级中文
    /// </summary>
    public static string GetLevelProm(int _level)
    {
        var str = "";
        // Levels 1–5 return a tier label in Chinese or English depending on
        // GameStaticData.language; 0 and any other value return an empty string.
        switch (_level)
        {
            case 1:
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "Ⅰ阶";
                }
                else
                {
                    str = "Tier I";
                }

                break;
            case 2:
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "Ⅱ阶";
                }
                else
                {
                    str = "Tier Ⅱ";
                }

                break;
            case 3:
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "Ⅲ阶";
                }
                else
                {
                    str = "Tier Ⅲ";
                }

                break;
            case 4:
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "Ⅳ阶";
                }
                else
                {
                    str = "Tier Ⅳ";
                }

                break;
            case 5:
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    str = "Ⅴ阶";
                }
                else
                {
                    str = "Tier Ⅴ";
                }

                break;
            case 0:
                break;
        }

        return str;
    }
        /// <summary>
    /// 根据effect 获取 效果对应的模式
    /// </summary>
    /// <param name="cardEffect"></param>
    /// <param name="effectTargetData"></param>
    public static void SetMoveType(Lorlania.CardEffect cardEffect, ref EffectTargetData effectTargetData)
    {
        // Only the first comma-separated entry of TargetActivationId is parsed; int.Parse throws
        // on a non-numeric entry, and the assignment below is then not reached. Otherwise
        // effectTargetData.toArea becomes Warp.
        Lorlania.TargetActivation targetActivation =
            GameStaticData.GetTargetActivation(int.Parse(cardEffect.TargetActivationId.Split(',')[0]));

        effectTargetData.toArea = AreaType.Warp;
    }

    /// <summary>
    /// 获取卡牌区域名。  1-B,1-G,2,3,4-top,9,1-B-hand
    /// </summary>
    /// <param name="_str"></param>
    /// <returns></returns>
    public static string GetAreaStr(string _str)
    {
        string str = "";
        if (!string.IsNullOrEmpty(_str))
        {
            // Text after the first colon is split on '-': the first part picks the area (1–5), and
            // a second part "top" appends a count from the third part. Example: "x:4-top-3" yields
            // 异次元顶部3张. Non-empty input without a colon throws, as does "top" with no third part.
            string[] strs = _str.Split(':')[1].Split('-');
            if (strs[0] == "1")
            {
                str = "场上";
            }
            else if (strs[0] == "2")
            {
                str = "手牌";
            }
            else if (strs[0] == "3")
            {
                str = "墓地";
            }
            else if (strs[0] == "4")
            {
                str = "异次元";
            }
            else if (strs[0] == "5")
            {
                str = "卡组";
            }

            if (strs.Length > 1)
            {
                if (strs[1] == "top")
                {
                    str += "顶部" + strs[2] + "张";
                }
            }
        }

        return str;
    }

    /// <summary>
    /// 可能包含多个或.例:"race-火兵;rfield:cost-more-6"
    /// </summary>
    /// <param name="_str"></param>
    /// <returns></returns>
    public static string GetDetailStr(string _str)
    {
        FightDebug.Log(" ***********  选目标窗口标题转换  详细筛选   GetDetailStr = " + _str);
        string str = "";
        if (!string.IsNullOrEmpty(_str))
        {
            // A semicolon takes precedence: if present, the string splits only on ';' with pieces
            // joined by 或, so commas inside a piece reach GetFieldStr whole. Without ';', pieces
            // split on ',' are joined by 且. Null or empty input returns an empty string.
            if (_str.Contains(";"))
            {
                string[] strs = _str.Split(';');
                for (int i = 0; i < strs.Length; i++)
                {
                    if (i > 0)
                    {
                        str += "或";
                    }

                    str += GetFieldStr(strs[i]);
                }
            }
            //可能包含多个且
            else if (_str.Contains(","))
            {
                string[] strs = _str.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    if (i > 0)
                    {
                        str += "且";
                    }

                    str += GetFieldStr(strs[i]);
                }
            }
            else
            {
                str += GetFieldStr(_str);
            }
        }

        return str;
    }

    /// <summary>
    /// 获取筛选条件 不区分属性属性种族tag  race-infantry
    /// </summary>
    public static string GetFieldStr(string _str)
    {
        FightDebug.Log(" //////////// **************** GetFieldStr  --------- _str_02[0]  ------------- ");
        string str = "";
        if (!string.IsNullOrEmpty(_str))
        {
            // "field:..." keeps only the first term before '&', or before '|' when there is no
            // '&', splits it on '-', and compares the key with the lower-cased FieldType member
            // name. Example: "field:feature-火兵&name-x" yields 特征包含火兵. A "field" entry without a
            // colon throws.
            string[] _strs = _str.Split(':');
            if (_strs[0] == "field")
            {
                string[] temp = _strs[1].Split('&');
                // A term with neither separator still splits to one element, so temp[0] is then
                // the whole term.
                if (temp.Length == 1)
                {
                    temp = _strs[1].Split('|');
                }

                FightDebug.Log(" //////////// **************** GetFieldStr  --------- _str_01[0] = " + temp[0]);
                string[] strs = temp[0].Split('-');
                if (strs.Length <= 1)
                {
                    return str;
                }

                FightDebug.Log(" //////////// ****************  --------- _str_02[0] = " + strs[0]);
                if (strs[0] == FieldType.NAME.ToString().ToLower())
                {
                    str = str + strs[1];
                }
                else if (strs[0] == FieldType.FEATURE.ToString().ToLower())
                {
                    str = str + "特征包含" + strs[1];
                }
                //不包含
                else if (strs[0] == FieldType.FEATURE_NOT_EXIST.ToString().ToLower())
                {
                    str = str + "特征不包含" + strs[1];
                }
            }
            else
            {
                // Any other entry uses the text before the first colon and recognises only the key
                // cost_more_than, matching the enum member name exactly. Example:
                // "cost_more_than-6" yields 费用大于6; unknown keys or a missing value return an empty
                // string.
                string[] strs = _strs[0].Split('-');
                if (strs.Length <= 1)
                {
                    return str;
                }

                if (strs[0] == CustomType.cost_more_than.ToString())
                {
                    str = str + "费用大于" + strs[1];
                }
            }
        }

        return str;
    }

    /// <summary>
    /// 获取卡牌类型描述    field:type1-1
    /// </summary>
    public static string GetCardTypeStr(string _str)
    {
        string str = "";
        if (!string.IsNullOrEmpty(_str))
        {
            // Expects "field:key-value"; the split runs before the prefix check, so any non-empty
            // input must contain a colon. "top" as the second part takes precedence over type1,
            // and type1 values 1–4 each map to a fixed name. Example: "field:type1-2" yields 作战.
            string[] _strs = _str.Split(':');
            string[] strs = _strs[1].Split('-');
            if (_strs[0] != "field")
            {
                return str;
            }

            if (strs.Length > 1)
            {
                if (strs[1] == "top")
                {
                    str += "顶部" + strs[2] + "张";
                }
                else if (strs[0] == "type1")
                {
                    if (strs[1] == "1")
                    {
                        str = "生物";
                    }
                    else if (strs[1] == "2")
                    {
                        str = "作战";
                    }
                    else if (strs[1] == "3")
                    {
                        str = "魔法";
                    }
                    else if (strs[1] == "4")
                    {
                        str = "装备";
                    }
                }
            }
        }

        return str;
    }

    /// <summary>
    /// 教程使用 获取卡牌技能对应log
    /// </summary>
    public static string GetTrickName(string _trick)
    {
        // Compares against TechType member names; word ids are not in test order, since M uses 204
        // and B uses 203. Unknown codes return an empty string.
        if (_trick == TechType.O.ToString())
        {
            return GameStaticData.GetWordValue(199); //秩序
        }
        else if (_trick == TechType.F.ToString())
        {
            return GameStaticData.GetWordValue(200); //自由
        }
        else if (_trick == TechType.E.ToString())
        {
            return GameStaticData.GetWordValue(201); //荒邪
        }
        else if (_trick == TechType.H.ToString())
        {
            return GameStaticData.GetWordValue(202); //荣耀
        }
        else if (_trick == TechType.M.ToString())
        {
            return GameStaticData.GetWordValue(204); //魔法
        }
        else if (_trick == TechType.B.ToString())
        {
            return GameStaticData.GetWordValue(203); //信仰
        }

        return "";
    }

    /// <summary>
    /// 获取卡牌等级名
    /// </summary>
    /// <returns></returns>
    public static string GetCardLevelName(string _type)
    {
        string str = "";
        // Only "1" to "4" give a name; anything else returns an empty string.
        if (_type == "1")
        {
            str = "普通生物";
        }
        else if (_type == "2")
        {
            str = "高级生物";
        }
        else if (_type == "3")
        {
            str = "英雄生物";
        }
        else if (_type == "4")
        {
            str = "传奇英雄";
        }

        return str;
    }

    /// <summary>
    /// 获取卡牌等级路径
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public static string GetCardLevelPath(int _level)
    {
        // The path is the level offset by 13, so level 2 gives "15" and level 0 gives "13".
        return (_level + 13).ToString();
    }

    /// <summary>
    /// 根据自己卡牌攻击类型获得攻击位置
    /// </summary>
    /// <param name="_carddata"></param>
    /// <param name="_site"></param>
    /// <returns></returns>
    public static List<int> GetAttackRange(CardData _carddata, int _site)
    {
        List<int> posList = new List<int>();
        // Folds the site into 1–5 and faces it with column 6 − site, always adding that column in
        // both rows (pos and pos + 5). Example: site 7 folds to 2, facing 4, giving [4, 9, 3, 8,
        // 5, 10] for attType "1"; site 1 gives [5, 10, 4, 9].
        int site = _site;
        if (site > 5)
            site -= 5;
        int pos = 6 - site;
        posList.Add(pos);
        posList.Add(pos + 5);
        // Only attType "1" adds side columns, one side at each board edge; other types keep the
        // two facing cells, the same rule IsCanAttackPos applies to a single target.
        if (_carddata.attType == "1")
        {
            if (site == 1)
            {
                posList.Add(pos - 1);
                posList.Add(pos + 4);
            }
            else if (site == 5)
            {
                posList.Add(pos + 1);
                posList.Add(pos + 6);
            }
            else
            {
                posList.Add(pos - 1);
                posList.Add(pos + 4);
                posList.Add(pos + 1);
                posList.Add(pos + 6);
            }
        }

        return posList;
    }

    /// <summary>
    /// 根据自己的坐标&目标坐标 获得移动方向
    /// </summary>
    /// <param name="_selfPos"></param>
    /// <param name="_targetPos"></param>
    /// <returns></returns>
    public static MoveDir GetPosDir(int _selfPos, int _targetPos)
    {
        MoveDir dir = MoveDir.NULL;
        // Matches GetMoveEffPath: +5 is D, −5 is F, ±1 is left or right except across the 5–6 row
        // boundary, and every other pair, including the same site, is INTO. Example: 3 to 8 gives
        // D; 6 to 5 gives INTO.
        int res = _selfPos - _targetPos;
        if (System.Math.Abs(res) == 5)
        {
            if (res < 0)
                dir = MoveDir.D;
            else
                dir = MoveDir.F;
        }
        else if (res == 1)
        {
            if (_selfPos == 6)
                dir = MoveDir.INTO;
            else
                dir = MoveDir.L;
        }
        else if (res == -1)
        {
            if (_selfPos == 5)
                dir = MoveDir.INTO;
            else
                dir = MoveDir.R;
        }
        else
        {
            dir = MoveDir.INTO;
        }

        return dir;
    }

    /// <summary>
    /// 判断一个值是否是整数
    /// </summary>
    /// <returns></returns>
    public static bool IsIntgerger(string str)
    {
        // Accepts only digit characters, so signs, spaces and decimal points fail; because of *,
        // an empty string also returns true, and a null string throws from Regex.IsMatch.
        string pattern = @"^\d*$";
        return Regex.IsMatch(str, pattern);
    }

    /// <summary>
    /// 获取卡牌特效tag
    /// </summary>
    /// <param name="_str"></param>
    /// <returns></returns>
    public static string GetEffectTag(string _str)
    {
        // The first match in this order wins; 条件 is a broad test, so any text containing it, such
        // as 攻击条件, gets efftag_10 unless an earlier tag matched. No match returns an empty string.
        if (_str.Contains("冷却"))
        {
            return "efftag_1";
        }

        if (_str.Contains("启动次数"))
        {
            return "efftag_2";
        }

        if (_str.Contains("回合唯一"))
        {
            return "efftag_3";
        }

        if (_str.Contains("墓地发动"))
        {
            return "efftag_4";
        }

        if (_str.Contains("必发"))
        {
            return "efftag_5";
        }

        if (_str.Contains("战争阶段"))
        {
            return "efftag_6";
        }

        if (_str.Contains("手牌发动"))
        {
            return "efftag_7";
        }

        if (_str.Contains("手牌有效"))
        {
            return "efftag_8";
        }

        if (_str.Contains("时点唯一"))
        {
            return "efftag_9";
        }

        if (_str.Contains("条件"))
        {
            return "efftag_10";
        }

        if (_str.Contains("正面状态"))
        {
            return "efftag_11";
        }

        if (_str.Contains("行动阶段"))
        {
            return "efftag_12";
        }

        if (_str.Contains("负面状态"))
        {
            return "efftag_13";
        }

        if (_str.Contains("选发"))
        {
            return "efftag_14";
        }

        return "";
    }

    /// <summary>
    /// 获取卡牌icon
    /// </summary>
    public static T GetCardIcon<T>(string _versions, string _path,int _type = 0) where T : UnityEngine.Object
    {
        // The "999999" version is replaced by a lookup by icon path, and an empty result falls
        // back to the newcard bundle.
        if (_versions == "999999")
            _versions = GameStaticData.GetCardIconCversion(_path);
        if (string.IsNullOrEmpty(_versions))
        {
            _versions = "newcard";
        }

        // Dots become underscores in the bundle name, so version "1.2.3" loads "<_path>.png" from
        // cardicon/1_2_3.ab, or from card_hand/1_2_3.ab when _type is 1.
        string path = _versions.Replace(".", "_");
        string bundlePath = "cardicon/" + path;
        if (_type == 1)
        {
            bundlePath = "card_hand/" + path;
        }

        T t = ResMgr.Ins.Load<T>(bundlePath + ".ab", _path + ".png");
        if (t == null)
        {
            // When the icon is missing, types 0 and 1 load img_default.png from card_hand/999999;
            // any other type looks for img_default.png in the bundle it already tried. The result
            // can still be null.
            if (_type == 0)
            {
                bundlePath = "card_hand/999999";
            }
            else if (_type == 1)
            {
                bundlePath = "card_hand/999999";
            }

            t = ResMgr.Ins.Load<T>(bundlePath + ".ab", "img_default.png");
        }

        return t;
    }

    /// <summary>
    /// 获取卡背
    /// </summary>
    public static T GetCardBack<T>(int _type) where T : UnityEngine.Object
    {
        string path = "1043.png";
        // Only 1019 has its own back; 1043 and every other value use 1043.png, all from the same
        // big icon bundle.
        switch (_type)
        {
            case 1019:
                path = "1019.png";
                break;
            case 1043:
                path = "1043.png";
                break;
            default:
                path = "1043.png";
                break;
        }

        return ResMgr.Ins.Load<T>("ui_art/propitemicon/big.ab", path);
    }

    /// <summary>
    /// 获取晋升字符串
    /// </summary>
    public static string GetPromotionStr(CardData _cardData)
    {
        // Type 1 names the tier from GetLevelProm and lists the required traits in angle brackets,
        // type 2 lists them joined by or, and any other type returns an empty string. Example:
        // type 2 with params [a, b] gives a或b in Chinese and "Promoted by a or b" in English.
        string str1 = GetLevelProm(_cardData.promotionLevel);
        string str2 = "";
        if (GameStaticData.language == LanguageENUM.CH)
        {
            if (_cardData.promotionType == 1)
            {
                str2 = "由任意" + str1 + "的特征为<";
                for (int i = 0; i < _cardData.promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        str2 += ">或<";
                    }

                    str2 += _cardData.promotionParams[i];
                }

                str2 += ">晋升";
            }

            if (_cardData.promotionType == 2)
            {
                str2 = "";
                for (int i = 0; i < _cardData.promotionParams.Count; i++)
                {
                    if (i > 0)
                    {
                        str2 += "或";
                    }

                    str2 += _cardData.promotionParams[i];
                }

                if (str2 == null)
                {
                    str2 = "";
                }
            }
        }
        else
        {
            // English text is built only when promotionParams_EN is set; otherwise an empty string
            // is returned.
            if (_cardData.promotionParams_EN != null)
            {
                if (_cardData.promotionType == 1)
                {
                    // Example: level 2 with params [a, b] gives "Promote from any characteristic
                    // of Tier Ⅱ to <a> or <b>".
                    str2 = "Promote from any characteristic of " + str1 + " to <";
                    for (int i = 0; i < _cardData.promotionParams_EN.Count; i++)
                    {
                        if (i > 0)
                        {
                            str2 += "> or <";
                        }

                        str2 += _cardData.promotionParams_EN[i];
                    }

                    str2 += ">";
                }

                if (_cardData.promotionType == 2)
                {
                    str2 = "Promoted by ";
                    for (int i = 0; i < _cardData.promotionParams_EN.Count; i++)
                    {
                        if (i > 0)
                        {
                            str2 += " or ";
                        }

                        str2 += _cardData.promotionParams_EN[i];
                    }

                    if (str2 == null)
                    {
                        str2 = "";
                    }
                }
            }
        }

        return str2;
    }

    #endregion
}
