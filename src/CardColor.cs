/*
 * Each frame pushes eased values to materials: the card mode on every CardMtr entry moves toward
 * ColorState, and the light alpha on LightMtr moves toward LightAlp, while CardAlpha is passed
 * through unchanged.
 */
using UnityEngine;

public class CardColor : MonoBehaviour
{
    public Material[] CardMtr;
    public Material LightMtr;
    public Color LightCol;
    public float LightAlp;
    public int ColorState = 1;
    public float ColorFrame;
    public float CardAlpha = 1;
    public float LightprevAlp;
    void OnEnable()
    {
        ColorState = 0;
        ColorFrame = 0.0f;
        LightCol = new Color(0.0f, 0.5078f, 1.0f, 1.0f);
    }
    void Update()
    {
        if (ColorFrame!=ColorState)
        {
            // Moves a tenth of the remaining gap per frame: from 0 toward 1 it reads 0.1, 0.19,
            // 0.271.
            ColorFrame = ColorFrame * 0.9f + ColorState * 0.1f;
            for (int i = 0; i < CardMtr.Length; i++)
            {
                CardMtr[i].SetFloat("_CardMode", ColorFrame);
            }
        }
        for (int i = 0; i < CardMtr.Length; i++)
        {
            CardMtr[i].SetFloat("_CardAlpha", CardAlpha);
        }
        LightprevAlp = LightprevAlp * 0.9f + LightAlp * 0.1f;
        LightMtr.SetColor("_MainColor", LightCol);
        LightMtr.SetFloat("_Alpha", LightprevAlp);
    }
}
