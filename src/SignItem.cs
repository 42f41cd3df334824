/*
 * Sets up one sign-in day entry. On each enable it finds child objects by path, then loads sprites
 * from the sign bundle using picture table ids 8, 9 and 10. It also sets the receive label from
 * word table id 688 and hides the top-level Image object. Some fields point at the same child:
 * sign and signImg both use "sign", signed and signedImg use "signed", and Image and img2 use
 * "Image". days, name, ico, num and fx are found but not filled here.
 */
using Lorlania;
using BrinoVex;
using GalneDor;
using UnityEngine;
using UnityEngine.UI;
using Zero;

public class SignItem : AView
{
    public GameObject signed;

    public GameObject sign;

    public Image days;
    public Text name;
    public Image ico;
    public Text num;
    public GameObject fx;
    public GameObject Image;

    public Image signImg;
    public Image signedImg;
    public Image img;
    public Image img2;
    public Text txt;

    protected override void OnEnable()
    {
        base.OnEnable();
        FindElement();
        ElementInit();
    }
    public void FindElement()
    {
        signed = FindChild("signed");

        sign = FindChild("sign");

        days = FindChild<Image>("days");
        name = FindChild<Text>("name");
        ico = FindChild<Image>("sign/Image/ico");
        num = FindChild<Text>("sign/Image/num");
        fx = FindChild("sign/fx");
        Image = FindChild("Image");

        signImg = FindChild<Image>("sign");
        signedImg = FindChild<Image>("signed");
        img = FindChild<Image>("signed/Image");
        img2 = FindChild<Image>("Image");
        txt = FindChild<Text>("sign/isreceive");
    }
    public void ElementInit()
    {
        // ElementInit depends on FindElement having filled these fields first.
        signImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", GameStaticData.GetPicValue(8) + ".png");
        signedImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", GameStaticData.GetPicValue(9) + ".png");
        img.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", GameStaticData.GetPicValue(10) + ".png");
        // img and img2 both take the sprite from picture id 10. img2 is on the same object that
        // the next lines deactivate.
        img2.sprite = ResMgr.Ins.Load<Sprite>("ui_art/sign.ab", GameStaticData.GetPicValue(10) + ".png");
        txt.text = GameStaticData.GetWordValue(688);
        Image.SetActive(false);
    }

    public override void OnDestroyGO()
    {
        // Updates are switched off before the base teardown runs.
        IsNeedUpdate = false;
        base.OnDestroyGO();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
