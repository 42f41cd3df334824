/*
 * Records itself as the static Instance during OnInit and otherwise passes every lifecycle call to
 * AView.
 */
using BrinoVex;

namespace GalneDor
{

    /// <summary>
    /// UI管理类
    /// </summary>
    public class PersonMainPanel : AView
    {


        public static PersonMainPanel Instance;

        #region IU

        public void PopupOnce() { }

        public void PopupAll() { }

        public void BindEvent() { }

        public void Hide() { }

        public void Close() { }

        #endregion

        /// <summary>
        /// 获取子视图
        /// </summary>
        /// <param name="data"></param>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
            // umInit has an empty body, so initialisation does nothing beyond the Instance
            // assignment.
            umInit();
        }

        /// <summary>
        /// 友盟
        /// </summary>
        private void umInit()
        {
        }

        public void _setDataBut_OnClickEvent()
        {
        }

        protected override void OnEnable()
        {

            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
