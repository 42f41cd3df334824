using System;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Loading overlay shown while a request or a scene change is under way. It is made once
    /// through GameUIMgr.GetSingleController and shown and hidden with OpenView / CloseView.
    /// </summary>
    public class LoadingController : AView
    {
        public static LoadingController Instance;

        public Text tipTxt;
        public Transform turnImg;
        private bool isLoaded;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Instance = this;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            // The prefab is loaded once; later enables only show the same object again.
            if (!isLoaded)
            {
                LoadResources();
                FindElement();
                isLoaded = true;
                IsShow = false;
            }
        }

        public override void LoadResources()
        {
            base.LoadResources();
            Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/loadingpre.ab", "LoadingTurnPanel.prefab"));
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        public void FindElement()
        {
            tipTxt = FindChild<Text>("tipTxt");
            turnImg = FindChild<Transform>("turnImg");
        }

        /// <summary>
        /// Shows the overlay above every other panel, with the given tip under the spinner.
        /// </summary>
        public void OpenView(string tip = "")
        {
            IsShow = true;
            transform.SetAsLastSibling();
            if (tipTxt != null)
            {
                tipTxt.text = tip ?? string.Empty;
            }
            IsNeedUpdate = true;
        }

        /// <summary>
        /// Hides the overlay, then runs the callback if one is given.
        /// </summary>
        public void CloseView(Action callBack = null)
        {
            IsNeedUpdate = false;
            IsShow = false;
            if (callBack != null)
            {
                callBack.Invoke();
            }
        }

        public override void M_Update()
        {
            base.M_Update();
            if (turnImg != null)
            {
                turnImg.Rotate(new Vector3(0, 0, -360f * Time.deltaTime));
            }
        }

        public override void OnDestroyGO()
        {
            IsNeedUpdate = false;
            base.OnDestroyGO();
            DestoryGameObject();
            isLoaded = false;
        }
    }
}
