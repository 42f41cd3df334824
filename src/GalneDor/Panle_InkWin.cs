/*
 * A transient panel, built from an effect prefab, that shows a background sprite, a title, body
 * text and an icon texture on three particle renderers, then removes itself after a hide
 * animation. The prefab is loaded once into a static field and reused, and each Init stores the
 * new view in the static Instance. Callers fill the content through SetImgBack, SetSystemIcon and
 * SetInfo and register a completion callback with SetData. The Animator trigger with a fixed
 * delay, the plain fade-out and the fade-in, hold and fade-out each invoke that callback and then
 * destroy the panel.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Random = UnityEngine.Random;

namespace GalneDor
{
	public class Panle_InkWin : AView
	{
		public static string imgPath = "";

		public static string info = "";

		public static int animType = 0;

		public static Panle_InkWin Instance;

		/// <summary>
		/// Shared by every instance: only the first Init loads the prefab, and later calls reuse
		/// it.
		/// </summary>
		static GameObject mgeObj;
		Transform beijing;
		Transform tran_panle;
		Transform tran_btn_confirm;
		Transform tran_text_title;
		Transform tran_text_info;


		CanvasGroup canvasGroup;


		Image img_back;
		TextMeshProUGUI text_title;
		TextMeshProUGUI text_info;

		Button btn_click;

		private Transform tran_sys_0;
		private Transform tran_sys_1;
		private Transform tran_sys_2;
		private ParticleSystemRenderer particleSystem_0;
		private ParticleSystemRenderer particleSystem_1;
		private ParticleSystemRenderer particleSystem_2;

		float animTime = 1f;

		public static Panle_InkWin Init(Transform _parent, object data = null)
		{
			if (mgeObj == null)
			{
				mgeObj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_pve_01.prefab");
			}

			// Overwritten on each Init, so Instance refers to the most recently created panel.
			Instance = ViewFactory.Create<Panle_InkWin>(mgeObj, _parent, data);
			return Instance;
		}

		Animator animator;


		public static void SetStateData(string _imgPath, string _info, int _animType = 0)
		{
			imgPath = _imgPath;
			info = _info;
			animType = _animType;
		}

		protected override void OnInit(object data)
		{
			base.OnInit(data);

			// May be null when the prefab has no Animator; AnimToHide checks for this before
			// setting the trigger.
			animator = this.transform.GetComponent<Animator>();


				canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
				img_back = this.beijing.GetComponent<Image>();
				text_info = this.tran_text_info.GetComponent<TextMeshProUGUI>();
				text_title = this.tran_text_title.GetComponent<TextMeshProUGUI>();

				btn_click = this.tran_btn_confirm.GetComponent<Button>();
				btn_click.onClick.AddListener(AnimToHide);

				// These paths sit under the prefab's pve_test_chuxian child. If Find returns null,
				// the GetComponent calls below throw.
				tran_sys_0 = transform.Find("pve_test_chuxian/fengjing_baochi");
				tran_sys_1 = transform.Find("pve_test_chuxian/fengjing_xiaoshi");
				tran_sys_2 = transform.Find("pve_test_chuxian/fengjing");

				particleSystem_0 = tran_sys_0.GetComponent<ParticleSystemRenderer>();
				particleSystem_1 = tran_sys_1.GetComponent<ParticleSystemRenderer>();
				particleSystem_2 = tran_sys_2.GetComponent<ParticleSystemRenderer>();

		}

		protected override void OnDestroy()
		{

				base.OnDestroy();
				// Clearing the callback means a DelayedCall or tween that completes after
				// destruction finds nothing to invoke.
				animEvent = null;
			
		}

		private Action animEvent;

		public void SetData(string _imgPath, int _animType, Action _event = null)
		{
			this.animEvent = _event;
			Debug.Log(" =====  canvasGroup ------ SetData ");
		}

		public void SetData(Action _event = null)
		{
			this.animEvent = _event;
		}

		/// <summary>
		///  设置背景图
		/// </summary>
		/// <param name="_path"></param>
		public void SetImgBack(string _path)
		{
			// The sprite name is "img_back_" plus the argument; for example, _path "3" loads
			// "img_back_3" from "fight_novice/novice_0.ab".
			Sprite tex = ResMgr.Ins.Load<Sprite>("fight_novice/novice_0.ab", "img_back_" + _path);
			img_back.sprite = tex;
		}

		/// <summary>
		///  设置图标
		/// </summary>
		/// <param name="_path"></param>
		public void SetSystemIcon(string _path)
		{
			Texture tex = ResMgr.Ins.Load<Texture>("fight_novice/novice_0.ab", "img_icon_" + _path);

			// The same texture goes into "_Tex_01" on each of the three renderers. Reading
			// Renderer.material gives each renderer its own material instance.
			particleSystem_0.material.SetTexture("_Tex_01", tex);
			particleSystem_1.material.SetTexture("_Tex_01", tex);
			particleSystem_2.material.SetTexture("_Tex_01", tex);
		}

		public void SetInfo(string _title, string _info)
		{
			text_title.text = _title;

			// Turns two-character backslash-n sequences in the data into real line breaks; for
			// example, the text a\nb (written literally) is shown on two lines.
			var tempStr = _info.Replace("\\n", "\n");
			text_info.text = tempStr;
		}


		/// <summary>
		///  墨条BOSS 预告的 动画直接贴上去的
		/// </summary>
		public void AnimToHide()
		{
			Debug.Log(" =====  隐藏 ------ ");
			if (animator != null)
			{
				animator.SetTrigger("toHide");
			}
			// The 1.6 s wait is fixed and does not depend on whether an Animator exists. After it
			// the callback runs and then the panel is destroyed.
			DOVirtual.DelayedCall(1.6f, () =>
			{
				Debug.Log(" ----------------------  区域移动  右边显示 ----------- 00000000000000000000000000000000000000000 ");
				animEvent?.Invoke();
				this.Destroy();
			});
		}


		/// <summary>
		/// Shared by ToHide and ShowToHide. Each method kills the previous sequence before building
		/// a new one, so only one tween drives the alpha at a time.
		/// </summary>
		Sequence sequence;

		public void ToHide()
		{
			Debug.Log("fade");
			if (sequence != null)
			{
				sequence.Kill();
				sequence = null;
			}

			sequence = DOTween.Sequence();

			// Fades the whole canvas group to 0 over animTime (1 s), then runs the callback and
			// destroys the panel.
			sequence.Join(canvasGroup.DOFade(0, animTime))
				.onComplete = () =>
			{
				animEvent?.Invoke();
				this.Destroy();
			};
		}

		public void ShowToHide()
		{
			Debug.Log("fade");
			if (sequence != null)
			{
				sequence.Kill();
				sequence = null;
			}

			// The alpha is reset to 0 so the fade-in always starts from invisible, even when an
			// earlier fade was cut off partway.
			canvasGroup.alpha = 0;
			sequence = DOTween.Sequence();

			sequence.Join(canvasGroup.DOFade(1, animTime));
			// Append after AppendInterval places the fade-out at the end of the sequence, so it runs
			// after the 1.6 s hold: about 1 s in, 1.6 s hold, 1 s out.
			sequence.AppendInterval(1.6f);
			sequence.Append(canvasGroup.DOFade(0, animTime))
				.onComplete = () =>
			{
				animEvent?.Invoke();
				this.Destroy();
			};
		}

	}
}
