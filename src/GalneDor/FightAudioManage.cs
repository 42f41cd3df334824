/*
 * Holds a timed effect state parsed from a comma-separated parameter, and a view that cross-fades
 * between movement and fight music. EffectStateData reads its type, id and duration from the
 * string in DataInit, then counts calls to SetExistBout and raises event_remove once the count
 * reaches that duration. FightAudioManage is created through Init and wires up three AudioSources
 * in OnInit. It uses audioType as shared state, so PlayMove and PlayFight only switch tracks when
 * the other mode is active.
 */
using DG.Tweening;
using UnityEngine;
using BrinoVex;

namespace GalneDor
{
    public class EffectStateData
    {
        public System.Action<EffectStateData> event_add;
        public System.Action<EffectStateData> event_remove;
        
        public EffStateType effStateType;
        public string id;
        public int BoutNum;

        public int currBoutNum;

        public int  health = 0;
        public int  attack = 0;
        
        /// <summary>
        /// The first field is both the id and the numeric type: 1000 gives AMEND, 1001 gives
        /// TO_Hand, 10 or below gives TRAIT, and any other value keeps the current effStateType;
        /// the second field is the duration in bouts.
        /// </summary>
        public void DataInit(string _actionName, string _param)
        {
            string[] arr = _param.Split(',');
            int type = int.Parse(arr[0]);
            BoutNum = int.Parse(arr[1]);
            id = arr[0];
            if (type == 1000)
            {
                effStateType = EffStateType.AMEND;
            }
            if (type == 1001)
            {
                effStateType = EffStateType.TO_Hand;
            }
            else if (type <= 10)
            {
                effStateType = EffStateType.TRAIT;
            }

            // For "1000,3,5,8" attack becomes 5 and health 8; with fewer than four fields both
            // keep their current values.
            if ( arr[0] == "1000")
            {
                if (arr.Length > 3)
                {
                    attack = int.Parse(arr[2]);
                    health = int.Parse(arr[3]);
                }
            }
        }

        public void SetExistBout(int _bout)
        {
            // A duration of 100 or more never counts down, so such states are never removed here.
            if(BoutNum < 100 )
            {
                currBoutNum++;
                if(currBoutNum >= BoutNum){
                    event_remove?.Invoke(this);
                }
            }
        }
    }
    
    
    public class FightAudioManage : AView
    {
        /// <summary>
        /// Cached prefab shared by all instances, loaded only on the first Init.
        /// </summary>
        private static GameObject hurtObj;

        public Transform tran_move;
        public Transform tran_fight;
        public Transform tran_eff;

        public AudioSource audio_move;
        public AudioSource audio_fight;
        public AudioSource audio_eff;

        public int audioType;

        private float maxVolume = 1f;

        public static FightAudioManage Init(Transform _parent, object data = null)
        {
            if(hurtObj==null){
                hurtObj = Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "AudioManage.prefab");
            }
            return ViewFactory.Create <FightAudioManage>(hurtObj, _parent, data);
        }
        protected override void OnInit(object data)
        {
            audio_move = tran_move.GetComponent<AudioSource>();
            audio_fight= tran_fight.GetComponent<AudioSource>();
            audio_eff = tran_eff.GetComponent<AudioSource>();
            maxVolume = AudioDeviceData.GetAudioVolume(0.4f);
            Debug.LogError($" **********   maxVolume = {maxVolume}");
            
            audio_move.volume = maxVolume;
            audio_fight.volume = maxVolume;
            audio_eff.volume = maxVolume;
        }

        public void PlayAudio(int _type)
        {
            if(_type == 1){
                audio_move.Play();
            }else if(_type == 2){
                audio_fight.Play();
            }else{
                audio_move.Play();
            }
            
            audioType = _type;
        }

        public void StopAll()
        {
            // Resetting audioType to 0 lets the next PlayMove or PlayFight run instead of
            // returning early.
            audio_move.DOFade(0f, 2f);
            audio_fight.DOFade(0f, 2f);
            audioType = 0;
        }

        public void PlayFight()
        {
            if (audioType == 2)
            {
                return;
            }
            audioType = 2;
            audio_move.DOFade(0f, 2f).OnComplete(() => { audio_move.Pause(); });
            audio_fight.Play();
            // The fight track fades up from its current volume, starting 0.8 seconds after the
            // movement track begins fading out.
            audio_fight.DOFade(maxVolume, 2f).SetDelay(0.8f);
            audio_eff.Play();
        }

        public void PlayMove()
        {
            if (audioType == 1)
            {
                return;
            }
            audioType = 1;
            audio_fight.DOFade(0f, 2f).OnComplete(() => { audio_fight.Pause(); });
            audio_move.Play();
            audio_move.DOFade(maxVolume, 2f).SetDelay(0.8f);
            audio_eff.Play();
        }
    }
}
