/*
 * Offsets the camera's local position by a weighted difference of seven stored world positions,
 * which gives a shake offset. OnInit and OnEnable fill every slot with the current world position,
 * and ResetCameraPos zeroes them. Each update then sets the local position to 40 times (the sum of
 * entries 1–6 minus six times entry 0).
 */
using UnityEngine;
using System.Collections.Generic;

namespace GalneDor
{
    /// <summary>
    /// 创造摄像机类，用于实现摄像机震动
    /// </summary>
    public class CameraInvented : BrinoVex.AView
    {
        public List<Vector3> Campos;
        public List<Quaternion> Camrot;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            IsNeedUpdate = true;
            Campos = new List<Vector3>();
            Camrot = new List<Quaternion>();

            for (int i = 0; i < 7; i++)
            {
                Campos.Add(transform.position);
                Camrot.Add(transform.rotation);
            }
        }

        /// <summary>
        /// Reseeds all seven slots with the current world position, so the first update after
        /// re-enabling gives an offset of exactly zero.
        /// </summary>
        protected override void OnEnable()
        {
            for (int i = 0; i < 7; i++)
            {
                Campos[i] = transform.position;
                Camrot[i] = transform.rotation;
            }
        }

        public override void M_Update()
        {
            // If all seven entries are equal, the result is zero. If only Campos[1] sits 0.01
            // higher in y than the others, the local y becomes 0.01 × 40 = 0.4.
            transform.localPosition = (Campos[1] + Campos[2] + Campos[3] + Campos[4] + Campos[5] + Campos[6] - Campos[0] * 6) * 40;
        }

        /// <summary>
        /// Only positions are cleared; Camrot is left as it was. With every entry at zero, the next
        /// update puts the camera at local position zero.
        /// </summary>
        public void ResetCameraPos()
        {
            for (int i = 0; i < 7; i++)
            {
                Campos[i] = Vector3.zero;
            }
        }
    }
}
