using System.Collections.Generic;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Lets the draw camera follow one card's opening animation: while the card's Animation plays,
    /// the card's movement is written into the camera's sample shakenum. Starting one shake stops
    /// the others.
    /// </summary>
    public class CameraShake : AView
    {
        public CameraInvented camT;
        /// <summary>Sample of camT.Campos (1 to 6) this card drives.</summary>
        public int shakenum;

        List<CameraShake> otherList = new List<CameraShake>();
        Animation anim;
        Vector3 startPos;
        bool isShake;

        public void SetOtherList(List<CameraShake> all)
        {
            otherList = all;
        }

        public void PlayShake()
        {
            foreach (CameraShake other in otherList)
            {
                if (other != this)
                {
                    other.StopShake();
                }
            }
            anim = GetComponent<Animation>();
            startPos = transform.position;
            isShake = true;
            IsNeedUpdate = true;
        }

        public override void M_Update()
        {
            if (!isShake)
            {
                return;
            }
            camT.Campos[shakenum] = camT.Campos[0] + (transform.position - startPos);
            if (anim == null || !anim.isPlaying)
            {
                StopShake();
            }
        }

        void StopShake()
        {
            if (!isShake)
            {
                return;
            }
            isShake = false;
            IsNeedUpdate = false;
            camT.Campos[shakenum] = camT.Campos[0];
        }
    }
}
