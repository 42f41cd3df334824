/*
 * Runs a card through move, hit, attack and death animations by pairing an enum state with
 * Animator triggers. Key presses set cardAnimeState, and each Update reads the Animator's current
 * state. When cardAnimeState has changed, Update records that state's hash, so the branch for the
 * new state cannot finish on the clip that was already playing. The switch then fires the state's
 * trigger every frame and, through endtrigto, moves to the next state once the clip has played
 * through: moveup, then moving, then movedown, then idle. Moving slides the parent between two
 * stored positions; death swaps in dissolve materials whose threshold rises each frame.
 */
using UnityEngine;

public class CardMoveAnimeControl : MonoBehaviour
{
    public enum CardAnimeState
    {
        idle,
        moveup,
        movedown,
        moving,
        injured,
        attack,
        died
    }
    enum CardMoveDirection
    {
        middle,
        left,
        right
    }
    /// <summary>
    /// Dissolve threshold and its per-frame step, reset by the death keys: from -1 by 0.0001 it
    /// takes about 20000 frames to reach 1, and from -0.5 by 0.01 about 150.
    /// </summary>
    float diedtime = -1;
    float dieframe = 0.0001f;
    public float cardEffect;
    public GameObject[] effectObject;
    public Transform parent;
    public CardAnimeState cardAnimeState;
    CardMoveDirection cardMoveDirection;
    public Vector3 CardMoveStartSite;
    public Vector3 CardMoveAimSite;
    public Animator CardAnimator;
    public bool CardIsMoving;
    public bool EffectIsCreating;
    public Shader DiedMtr;
    /// <summary>
    /// Name of the trigger set most recently; the attack and death branches test it so their setup
    /// runs only on the first frame.
    /// </summary>
    public string lasttrig;
    AnimatorStateInfo stateinfo;
    CardAnimeState laststate;
    /// <summary>
    /// Hash of the Animator state that was current when cardAnimeState last changed; endtrigto
    /// waits until the Animator reports a different state.
    /// </summary>
    int starthash;
    Material[] Mat;
    public Texture DissolveTex;
    void OnEnable()
    {
        lasttrig = "idle";
        CardAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Clearing the previous trigger keeps an unused one from firing a later transition; branches
    /// call this every frame with the same name, which resets and then sets that same trigger
    /// again.
    /// </summary>
    void puttrigto(string trig)
    {
        CardAnimator.ResetTrigger(lasttrig);
        CardAnimator.SetTrigger(trig);
        lasttrig = trig;
    }
    void endtrigto(float time, string trig, CardAnimeState ca)
    {
        // Advances only when the clip has played through at least once (normalizedTime of 1 or
        // more) and the Animator is no longer in the state recorded at entry.
        if (stateinfo.normalizedTime >= time && stateinfo.fullPathHash != starthash)
        {
            cardAnimeState = ca;
            puttrigto(trig);
            // The next state waits for the Animator to leave this one; taken now, as the Animator
            // may take the transition before the next Update.
            starthash = stateinfo.fullPathHash;
            laststate = ca;
        }
    }
    void Update()
    {
        stateinfo = CardAnimator.GetCurrentAnimatorStateInfo(0);
        #region 测试代码
        // Each key is ignored while CardIsMoving; S and W aim 110 units along local z (S negative,
        // W positive), and A and D aim 100 units along x and pick the matching side animation.
        if (Input.GetKeyDown(KeyCode.S) && !CardIsMoving)
        {
            CardMoveAimSite = new Vector3(parent.localPosition.x, parent.localPosition.y, parent.localPosition.z - 110);
            cardAnimeState = CardAnimeState.moveup;
            cardMoveDirection = CardMoveDirection.middle;
        }
        if (Input.GetKeyDown(KeyCode.W) && !CardIsMoving)
        {
            CardMoveAimSite = new Vector3(parent.localPosition.x, parent.localPosition.y, parent.localPosition.z + 110);
            cardAnimeState = CardAnimeState.moveup;
            cardMoveDirection = CardMoveDirection.middle;
        }
        if (Input.GetKeyDown(KeyCode.A) && !CardIsMoving)
        {
            CardMoveAimSite = new Vector3(parent.localPosition.x - 100, parent.localPosition.y, parent.localPosition.z);
            cardAnimeState = CardAnimeState.moveup;
            cardMoveDirection = CardMoveDirection.left;
        }
        if (Input.GetKeyDown(KeyCode.D) && !CardIsMoving)
        {
            CardMoveAimSite = new Vector3(parent.localPosition.x + 100, parent.localPosition.y, parent.localPosition.z);
            cardAnimeState = CardAnimeState.moveup;
            cardMoveDirection = CardMoveDirection.right;
        }
        if (Input.GetKeyDown(KeyCode.K) && !CardIsMoving)
        {
            cardAnimeState = CardAnimeState.injured;
        }
        if (Input.GetKeyDown(KeyCode.J) && !CardIsMoving)
        {
            cardAnimeState = CardAnimeState.attack;
        }
        if (Input.GetKeyDown(KeyCode.U) && !CardIsMoving)
        {
            // Setting the idle trigger also makes lasttrig differ from died, so the one-time death
            // setup for variant 3 runs again; variant 4 below uses a shorter, faster dissolve.
            puttrigto("idle");
            cardEffect = 3;
            cardAnimeState = CardAnimeState.died;
            diedtime = -1;
            dieframe = 0.0001f;
        }
        if (Input.GetKeyDown(KeyCode.I) && !CardIsMoving)
        {
            puttrigto("idle");
            cardEffect = 4;
            cardAnimeState = CardAnimeState.died;
            diedtime = -0.5f;
             dieframe = 0.01f;
        }
        #endregion
        // Catches changes made outside endtrigto, such as by the keys above; endtrigto updates
        // laststate itself, so its own hash is not overwritten here.
        if (cardAnimeState != laststate)
        {
            starthash = stateinfo.fullPathHash;
            laststate = cardAnimeState;
        }
        switch (cardAnimeState)
        {
            case CardAnimeState.idle:
                {
                    puttrigto("idle");
                }
                break;
            case CardAnimeState.moveup:
                {
                    puttrigto("moveup");
                    if (!CardIsMoving)
                    {
                        // The start point is captured once; CardIsMoving then blocks new key
                        // commands until movedown clears it.
                        CardMoveStartSite = this.parent.localPosition;
                        CardIsMoving = true;
                    }
                    endtrigto(1, "movingM", CardAnimeState.moving);
                }
                break;
            case CardAnimeState.moving:
                {
                    // Vector3.Lerp clamps its factor to 0..1, so the parent goes from start to aim
                    // across one play of the clip and stays at the aim afterwards.
                    parent.localPosition = Vector3.Lerp(CardMoveStartSite, CardMoveAimSite, stateinfo.normalizedTime);
                    if (cardMoveDirection == CardMoveDirection.middle)
                    {
                        puttrigto("movingM");
                        endtrigto(1, "movedown", CardAnimeState.movedown);
                    }
                    else if (cardMoveDirection == CardMoveDirection.left)
                    {
                        puttrigto("movingL");
                        endtrigto(1, "movedown", CardAnimeState.movedown);
                    }
                    else if (cardMoveDirection == CardMoveDirection.right)
                    {
                        puttrigto("movingR");
                        endtrigto(1, "movedown", CardAnimeState.movedown);
                    }
                }
                break;
            case CardAnimeState.movedown:
                {
                    puttrigto("movedown");
                    if (CardIsMoving)
                    {
                        // Snaps exactly onto the aim once, covering any gap left when the lerp's
                        // last frame ended before normalizedTime reached 1.
                        this.parent.localPosition = CardMoveAimSite;
                        CardIsMoving = false;
                    }
                    endtrigto(1, "idle", CardAnimeState.idle);
                }
                break;
            case CardAnimeState.injured:
                {
                    if (!CardIsMoving)
                    {
                        puttrigto("injured");
                    }
                    endtrigto(1, "idle", CardAnimeState.idle);
                }
                break;
            case CardAnimeState.attack:
                {
                    if (!CardIsMoving)
                    {
                        if (lasttrig != "attack")
                        {
                            // Spawned only on the first attack frame, since lasttrig becomes
                            // attack right after. The first effect sits at the parent and faces
                            // the aim point; the second sits at the aim point, facing the same way
                            // but flattened to the horizontal plane.
                            GameObject eff1 = GameObject.Instantiate(effectObject[0]);
                            GameObject eff2 = GameObject.Instantiate(effectObject[1]);
                            Quaternion rot1 = Quaternion.LookRotation(CardMoveAimSite - transform.position);
                            Quaternion rot2 = Quaternion.LookRotation(new Vector3(CardMoveAimSite.x - transform.position.x, 0, CardMoveAimSite.z - transform.position.z));
                            eff1.transform.position = parent.transform.position;
                            eff1.transform.localRotation = rot1;
                            eff2.transform.localRotation = rot2;
                            eff2.transform.position = CardMoveAimSite;
                        }
                        puttrigto("attack");
                    }
                    endtrigto(1, "idle", CardAnimeState.idle);
                }
                break;
            case CardAnimeState.died:
                {
                    switch (cardEffect)
                    {
                        case 3:
                            {
                                if (!CardIsMoving)
                                {
                                    if (lasttrig != "died")
                                    {
                                        #region 死亡表现1
                                        // Variant 3 replaces the renderer's materials with three
                                        // dissolve copies that keep each original main texture, so
                                        // the renderer needs at least three materials. It then
                                        // adds effectObject[3] as a child at the card's origin.
                                        Material[] ms = GetComponent<Renderer>().materials;
                                        Mat = new Material[] {
                                        new Material (this.DiedMtr),
                                        new Material (this.DiedMtr),
                                        new Material (this.DiedMtr)};
                                        GetComponent<Renderer>().materials = Mat;

                                        for (int j = 0; j < 3; j++)
                                        {
                                            Mat[j].SetTexture("_MainTex", ms[j].GetTexture("_MainTex"));
                                            Mat[j].SetTexture("_DissolveMap", DissolveTex);
                                        }

                                        GameObject minddieobj = GameObject.Instantiate(effectObject[3], this.transform);
                                        minddieobj.transform.localPosition = new Vector3(0, 0, 0);
                                        #endregion
                                    }
                                    puttrigto("died");
                                }
                            }
                            break;
                        case 4:
                            {
                                if (!CardIsMoving)
                                {
                                    if (lasttrig != "died")
                                    {
                                        #region 死亡表现2
                                        // Variant 4 hides the card by scaling it to zero and plays
                                        // a separate piece under the same parent at the card's
                                        // position. That piece's CardImage1 to CardImage13
                                        // children get Mat[0], and CardOutline14 to CardOutline19
                                        // get Mat[1].
                                        this.transform.localScale = Vector3.zero;
                                        Material[] ms = GetComponent<Renderer>().materials;
                                        Mat = new Material[] {
                                        new Material (this.DiedMtr),
                                        new Material (this.DiedMtr),
                                        new Material (this.DiedMtr)};
                                        for (int j = 0; j < 3; j++)
                                        {
                                            Mat[j].SetTexture("_MainTex", ms[j].GetTexture("_MainTex"));
                                            Mat[j].SetTexture("_DissolveMap", DissolveTex);
                                        }

                                        GameObject deatheffect = GameObject.Instantiate(effectObject[4], parent: transform.parent);
                                        deatheffect.transform.localPosition = this.transform.localPosition;
                                        for(int i = 1; i < 14; i++)
                                        {
                                            deatheffect.transform.Find("CardImage" + i).GetComponent<MeshRenderer>().material = Mat[0];
                                        }
                                        for(int i=14;i<20;i++)
                                        {
                                            deatheffect.transform.Find("CardOutline" + i).GetComponent<MeshRenderer>().material = Mat[1];
                                        }
                                        deatheffect.GetComponent<Animation>().Play();
                                        #endregion
                                    }

                                    puttrigto("died");
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // The threshold grows until it reaches 1 and then holds; all three materials
                    // get the value on every frame of the death state.
                    if(diedtime<1)
                    {
                        diedtime += dieframe;
                    }
                    for (int j = 0; j < 3; j++)
                    {
                        Mat[j].SetFloat("_DissolveThreshold", diedtime);
                    }                                       
                    break;
                }
            default:
                break;
        }
    }
}
