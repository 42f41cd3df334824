/*
 * A panel with no behaviour beyond its base view: Init loads its prefab from "combat.ab" once into
 * a static field and builds each instance from it.
 */
using UnityEngine;
using Zero;
using BrinoVex;

namespace GalneDor
{
	public class Panle_NetHint : AView
	{
		Transform rectTran;
		
		static GameObject mgeObj;
    
		public static Panle_NetHint Init(Transform _parent, object data = null)
		{
			if (mgeObj == null)
			{
				mgeObj = ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_NetHint.prefab");
			}

			return ViewFactory.Create<Panle_NetHint>(mgeObj, _parent, data);
		}

		protected override void OnInit(object data)
		{
			base.OnInit(data);

	
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

		}
	}
}
