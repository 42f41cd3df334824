using UnityEngine;

namespace GalneDor
{
    #region 卡片动画数据结构

    /// <summary>
    /// A default instance has zero scale, which makes a Unity object invisible, and zero delays.
    /// Scale must be set before anything shows.
    /// </summary>
    public struct CardShowAnimData
    {
        /// <summary>
        ///  动画执行的位置
        /// </summary>
        public Vector3 pos;

        /// <summary>
        ///  动画执行的角度
        /// </summary>
        public Vector3 angle;

        /// <summary>
        /// 动画执行的缩放倍数
        /// </summary>
        public Vector3 scale;

        /// <summary>
        /// 动画CD间隔时间
        /// </summary>
        public float animIntervalTime;

        /// <summary>
        /// 延时
        /// </summary>
        public float waitTime;

        /// <summary>
        /// 是否播放特效
        /// </summary>
        public bool isShowEff;

        /// <summary>
        /// 是否显示卡牌信息
        /// </summary>
        public bool isShowInfo;

        /// <summary>
        /// 特效ID（战斗中使用的特效）
        /// </summary>
        public int eID;
    }

    #endregion

}
