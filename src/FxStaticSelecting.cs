/*
 * Plays and resets an attack effect on the attacker object, with one variant picked by AimFXtype.
 * StartPlay and EndPlay each call Changetype first, which places the aim and slash objects from
 * the per-variant arrays. Then they set the animator state and switch the effect objects. AimPos
 * and AimRot, plus SlashPos and SlashScale when slash objects are set, must each hold an entry at
 * index AimFXtype.
 */
using UnityEngine;

public class FxStaticSelecting : MonoBehaviour
{
    [Header("发起者")]
    public GameObject Attacker;

    [Header("飞行单位")]
    public bool isAirforce;
    public GameObject FxAirforce;
    public GameObject FxflyStatic;

    public int AimFXtype;
    public GameObject AimFx;
    public Vector3[] AimPos;
    public Vector3[] AimRot;
    public Vector3[] SlashPos;
    public Vector3[] SlashScale;
    public GameObject ReturnFx;
    public GameObject AimSlash;
    public GameObject ReturnSlash;

    public GameObject WeaponSparkFx;
    public GameObject WeaponStaticFx;

    public string StateNameAttack;
    public string[] StateNameRotator;

    public void Changetype()
    {
        AimFx.transform.localPosition = AimPos[AimFXtype];
        AimFx.transform.localEulerAngles = AimRot[AimFXtype];

        if (ReturnFx != null)
        {
            // The return effect faces the opposite way by adding 180 degrees of yaw: an AimRot of
            // (0,90,0) gives (0,270,0).
            ReturnFx.transform.localEulerAngles = AimRot[AimFXtype] + new Vector3(0, 180, 0);
        }

        if (AimSlash != null)
        {
            AimSlash.transform.localPosition = SlashPos[AimFXtype];
            AimSlash.transform.localScale = SlashScale[AimFXtype];
        }
        if (ReturnSlash != null)
        {
            ReturnSlash.transform.localPosition = SlashPos[AimFXtype];
            ReturnSlash.transform.localScale = SlashScale[AimFXtype];
        }
    }    

    public void AnimPlay(Animator _anim,int _id)
    {
        // Without a rotator state for this variant, nothing is played at all, not even the attack
        // state.
        if(AimFXtype >= StateNameRotator.Length)
        {
            return;
        }
        _anim.Play(StateNameAttack, 0);
        // The attack state plays on layer 0, and the variant's rotator state plays on layer 2.
        _anim.Play(StateNameRotator[AimFXtype], 2);
        // This clears the flag whatever isAirforce holds.
        _anim.SetBool("isAirforce", false);
    }


    public void StartPlay()
    {
        Changetype();
        // Turning an object off and on again re-runs its OnEnable, which restarts its effects.
        Attacker.SetActive(false);
        Attacker.SetActive(true);
        AimFx.SetActive(false);
        AimFx.SetActive(true);
        Attacker.GetComponent<Animator>().Play(StateNameAttack, 0);
        // Unlike AnimPlay, the attack state still plays when the variant has no rotator state.
        if (AimFXtype < StateNameRotator.Length)
        {
            Attacker.GetComponent<Animator>().Play(StateNameRotator[AimFXtype], 2);
        }
        Attacker.GetComponent<Animator>().SetBool("isAirforce", isAirforce);

        if (isAirforce)
        {
            FxflyStatic.SetActive(false);
            FxflyStatic.SetActive(true);
            FxAirforce.SetActive(false);
            FxAirforce.SetActive(true);
        }
        else
        {
            FxflyStatic.SetActive(false);
            FxAirforce.SetActive(false);
        }        
        // While attacking, the spark effect replaces the static weapon effect; EndPlay switches
        // them back.
        WeaponStaticFx.SetActive(false);
        WeaponSparkFx.SetActive(true);

        if (ReturnFx!=null)
        {
            ReturnFx.SetActive(false);
            ReturnFx.SetActive(true);
        }
    }

    public void EndPlay()
    {
        Changetype();
        // The aim effect is hidden here and not restarted.
        AimFx.SetActive(false);
        Attacker.GetComponent<Animator>().SetBool("isAirforce", isAirforce);

        if (isAirforce)
        {            
            FxAirforce.SetActive(false);
            FxAirforce.SetActive(true);
        }
        else
        {            
            FxAirforce.SetActive(false);
        }
        WeaponStaticFx.SetActive(true);
        WeaponSparkFx.SetActive(false);

        if (ReturnFx != null)
        {
            ReturnFx.SetActive(false);
        }
    }
}
