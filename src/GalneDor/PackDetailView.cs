/*
 * Drives the detail panel for buying a card item as a pack or a box, in one of five quantities,
 * with gold or with the second currency. OnInit finds the child widgets, wires the button handlers
 * and hides the panel. ShowPanelByItem stores the item and activates the panel, and OnEnable then
 * resets the selection and fades the contents in. The two selections are held in packType (0 for
 * pack, otherwise box) and in selectedButton; their handlers, ChangePackType and ChangeMoneyText,
 * animate the UI and derive the index. That index reads the price and package id out of the item's
 * '|'-separated strings. A purchase sends a request and fades the panel out, and disabling it
 * clears the stored item.
 */
using DG.Tweening;
using Lorlania;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Found through FindChild and driven by the AView lifecycle overrides OnInit, OnEnable and
    /// OnDisable below, so it only works once OnInit has run.
    /// </summary>
    public class PackDetailView : AView
    {

        /// <summary>
        /// Prefix added to the child paths under the BarMain container; "BlackBase" is looked up
        /// without it.
        /// </summary>
        private readonly string appendStr = "BarMain/";
        /// <summary>
        /// Duration in seconds of each half of the fade-out/fade-in pairs used on selection
        /// changes, so a full swap takes about 0.42 s.
        /// </summary>
        private readonly float animeTime = 0.21f;
        private readonly Ease selectEase = Ease.InOutQuad;

        #region UI元素
        private Button box;
        private Button pack;

        private Button B0, B1;
        private Button B2, B3, B4;
        private List<Button> B_list = new List<Button>();

        /// <summary>
        /// Maps each quantity button to its count (1, 3, 5, 10, 15); ChangeMoneyText uses it only
        /// as a membership check before reading prices.
        /// </summary>
        private Dictionary<Button, int> button2AmontDic = new Dictionary<Button , int >();

        private TextMeshProUGUI B0_text, B1_text;
        private TextMeshProUGUI B2_text, B3_text, B4_text;
        private TextMeshProUGUI packText, boxText;
        private List<TextMeshProUGUI> Btext_list = new List<TextMeshProUGUI>();

        /// <summary>
        /// Lets ChangeMoneyText recolour the label of each quantity button together with its
        /// background.
        /// </summary>
        private Dictionary<Button, TextMeshProUGUI> btn2tmp = new Dictionary<Button, TextMeshProUGUI>();

        private Button GoldPurchase;
        private TextMeshProUGUI GoldMount;
        private Button SilverPurchase;
        private TextMeshProUGUI SilverMount;

        private Button Cancel;

        private Image SelectMount;

        /// <summary>
        /// Holds the currently selected quantity button in CardOpenNum; ChangeMoneyText is
        /// installed as its Listener and takes the previous and new button.
        /// </summary>
        private StringUtil selectedButton = new StringUtil();
        private Image mask;
        private Button BackGroundCancel;

        public static PackDetailView Self;

        /// <summary>
        /// Current purchase form: 0 means pack and any other value means box; ChangePackType is
        /// registered on it and gets the old and new values.
        /// </summary>
        private BasicListenerUtils<int> packType = new BasicListenerUtils<int>(0);

        private Image showModel;

        private Image packLight;
        private Image boxLight;

        /// <summary>
        /// Position of the selected quantity button (0 for B0 up to 4 for B4), used to pick one
        /// entry from the item's '|'-separated price and code strings; null when the button name is
        /// not recognised.
        /// </summary>
        private int? index;

        /// <summary>
        /// Item being bought; the purchase buttons do nothing while it is null, and OnDisable
        /// clears it.
        /// </summary>
        private InGameItem ready_item;
        private InGameItem showItem;
        /// <summary>
        /// 需要在这个Bar下搜索需要变化的子物体
        /// </summary>
        private GameObject BarMain;
        #endregion

        #region 初始化UI
        /// <summary>
        /// Resolves every widget by its path in the prefab hierarchy, builds the parallel
        /// button/label lists and lookups, and installs the two selection handlers;
        /// AddButtonListener depends on all these fields being filled first.
        /// </summary>
        private void InitUIElements()
        {
            // 初始化打包下拉框
            box = this.FindChild<Button>(appendStr + "Detail/BuyType/Box");
            // A path that does not match the hierarchy leaves the field null and fails later, when
            // a listener or tween first uses it.
            pack = this.FindChild<Button>(appendStr + "Detail/BuyType/Pack");

            showModel = FindChild<Image>(appendStr + "Left/Model/box-image");

            mask = FindChild<Image>(appendStr + "Mask");
            BackGroundCancel = FindChild<Button>("BlackBase");

            SelectMount = FindChild<Image>(appendStr + "Detail/BuyMount/Select");

            // 包盒切换的text
            packText = FindChild<TextMeshProUGUI>(appendStr + "Detail/BuyType/Pack/Text (TMP)");
            boxText = FindChild<TextMeshProUGUI>(appendStr + "Detail/BuyType/Box/Text (TMP)");

            // 初始化购买数量的button
            B0 = FindChild<Button>(appendStr + "Detail/BuyMount/B0");
            B1 = FindChild<Button>(appendStr + "Detail/BuyMount/B1");
            B2 = FindChild<Button>(appendStr + "Detail/BuyMount/B2");
            B3 = FindChild<Button>(appendStr + "Detail/BuyMount/B3");
            B4 = FindChild<Button>(appendStr + "Detail/BuyMount/B4");
            B_list.Add(B0); B_list.Add(B1); B_list.Add(B2); B_list.Add(B3); B_list.Add(B4);

            // The five buttons are added in the same order to B_list, Btext_list and btn2tmp, so a
            // button's list position matches its label's.
            button2AmontDic.Add(B0, 1); button2AmontDic.Add(B1, 3); button2AmontDic.Add(B2, 5); button2AmontDic.Add(B3, 10); button2AmontDic.Add(B4, 15);

            // 初始化购买数量的text
            B0_text = B0.GetComponentInChildren<TextMeshProUGUI>();
            B1_text = B1.GetComponentInChildren<TextMeshProUGUI>();
            B2_text = B2.GetComponentInChildren<TextMeshProUGUI>();
            B3_text = B3.GetComponentInChildren<TextMeshProUGUI>();
            B4_text = B4.GetComponentInChildren<TextMeshProUGUI>();
            Btext_list.Add(B0_text); Btext_list.Add(B1_text); Btext_list.Add(B2_text); Btext_list.Add(B3_text); Btext_list.Add(B4_text);

            btn2tmp.Add(B0, B0_text); btn2tmp.Add(B1, B1_text); btn2tmp.Add(B2, B2_text); btn2tmp.Add(B3, B3_text); btn2tmp.Add(B4, B4_text);

            // 初始化下划线
            packLight = FindChild<Image>(appendStr + "Detail/BuyType/Pack/Selected");
            boxLight = FindChild<Image>(appendStr + "Detail/BuyType/Box/Selected");
            // Pack is the initial form, so only the pack highlight starts visible.
            packLight.gameObject.SetActive(true);

            // 购买金额那边的button
            GoldPurchase = FindChild<Button>(appendStr + "Right/GoldPurchase");
            GoldMount = GoldPurchase.GetComponentInChildren<TextMeshProUGUI>();
            SilverPurchase = FindChild<Button>(appendStr + "Right/SilverPurchase");
            SilverMount = SilverPurchase.GetComponentInChildren<TextMeshProUGUI>();

            // 退出Button
            Cancel = FindChild<Button>(appendStr + "Right/Close");

            BarMain = FindChild("BarMain");

            // Installed before any selection is made, so the first CardOpenNum assignment in
            // ResetUI already updates prices and highlights.
            selectedButton.Listener = ChangeMoneyText;
            packType.AddAction(ChangePackType);

            //战灵盒子切换时,应该展示的贴图
            boxSprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_detail/mobile/img_buyitemB01B.png");
            // These sprites fill the fields declared at the end of the class; ChangePackType swaps
            // showModel between them.
            packSprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_detail/mobile/img_buyitemB01A.png");

            // Starting colours match the pack form: box label dark, pack label light, as
            // ChangePackType sets them for to == 0.
            if (ColorUtility.TryParseHtmlString("#797979", out Color _boxColor))// 盒子的文字是深色
            {
                boxText.color = _boxColor;
            }
            if (ColorUtility.TryParseHtmlString("#c09c87", out Color _packColor))// 卡包文字浅色
            {
                packText.color = _packColor;
            }
        }

        #endregion

        #region 添加button点击事件

        /// <summary>
        /// Attaches all click handlers. It must run once only, because each call adds another set
        /// of listeners.
        /// </summary>
        private void AddButtonListener()
        {
            // Each iteration has its own loop variable, so every lambda selects its own button
            // rather than the last one in the list.
            foreach (var button in B_list)
            {
                // 选择买X of 盒/包
                button.onClick.AddListener(() =>
                {
                    // Selecting the same button again leaves CardOpenNum unchanged in value, and
                    // ChangeMoneyText then returns early.
                    AddB_ButtonListener(button);
                });
            }


            // Switches to the box form. The selection marker fades out, then B0 is selected again
            // and the marker fades back in, so a form change always starts from the single-item
            // quantity.
            box.onClick.AddListener(() =>
            {
                // Setting 1 when the form is already box gives ChangePackType from == to, and it
                // does nothing.
                packType.Basic = 1;
                SelectMount.DOComplete();
                SelectMount.DOFade(0, animeTime).onComplete = () =>
                {
                    selectedButton.CardOpenNum = B0;
                    SelectMount.DOComplete();
                    SelectMount.DOFade(1, animeTime);
                };
            });


            // The background button is given this same click event object, so a click outside the
            // bar closes the panel just as Close does.
            Cancel.onClick.AddListener(() =>
            {
                ClosePanel();
            });
            // 暂时点击整个区域相当于点击取消退出
            BackGroundCancel.onClick = Cancel.onClick;


            // Mirror of the box handler for the pack form, with a sound cue added.
            pack.onClick.AddListener(() =>
            {
                packType.Basic = 0;
                AudioDeviceData.PalyAudioEffect("13", "3"); // 出卡包提示
                SelectMount.DOComplete();
                SelectMount.DOFade(0, animeTime).onComplete = () =>
                {
                    selectedButton.CardOpenNum = B0;
                    SelectMount.DOComplete();
                    SelectMount.DOFade(1, animeTime);
                };
            });

            // Gold purchase: finds the package id for the current form and quantity index, sends
            // the request, and starts closing the panel.
            GoldPurchase.onClick.AddListener(() =>
            {
                if (ready_item != null)
                {
                    PurchaseCardPackRequest request = new PurchaseCardPackRequest();
                    request.CurrencyType = 1; // 货币ID,金币为1，钻石为2

                    // Stays 0 when index is null, and in that case PackageID is never assigned on
                    // the request.
                    int protoID = 0;
                    if (packType.Basic == 0)
                    {
                        if (index != null)
                        {
                            // Example: with Packcode "11|12|13|14|15" and B2 selected, index is 2
                            // and protoID is 13. The string needs at least index + 1 numeric
                            // segments, or the indexing or int.Parse throws.
                            protoID = int.Parse(ready_item.Packcode.Split(new char[] { '|' })[index.Value]); // 点击商品图标是否打开礼包和是否购买列表里的项目购买 ，发送的ID是一样的。
                        }
                    }
                    else
                    {
                        if (index != null)
                        {
                            protoID = int.Parse(ready_item.Boxcode.Split(new char[] { '|' })[index.Value]);
                        }
                    }
                    if (protoID != 0)
                    {
                        request.PackageID = (uint)protoID;
                    }


                    // The flag is set on the result-cards controller before the request goes out.
                    ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                    MainNetController.Ins.SendMessage(ServiceEnum.PurchaseCardPackHandler, request); // 金币购买
                    // ClosePanel only fades the panel; it deactivates after 0.8 s, and only then
                    // does OnDisable clear ready_item.
                    this.ClosePanel(); // 购买按钮时，点击关闭购买界面，其余按钮不应该关闭界面
                }
            });
            // 以下货币购买直接关闭界面

            SilverPurchase.onClick.AddListener(() =>
            {
                // Same flow as the gold handler, with currency type 2.
                if (ready_item != null)
                {
                    PurchaseCardPackRequest request = new PurchaseCardPackRequest();
                    request.CurrencyType = 2; // 货币ID,金币为1，钻石为2

                    int protoID = 0;
                    if (packType.Basic == 0)
                    {
                        if (index != null)
                        {
                            protoID = int.Parse(ready_item.Packcode.Split(new char[] { '|' })[index.Value]);
                        }
                    }
                    else
                    {
                        if (index != null)
                        {
                            protoID = int.Parse(ready_item.Boxcode.Split(new char[] { '|' })[index.Value]);
                        }
                    }
                    if (protoID != 0)
                    {
                        request.PackageID = (uint)protoID;
                    }

                    ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                    MainNetController.Ins.SendMessage(ServiceEnum.PurchaseCardPackHandler, request);
                    this.ClosePanel(); // 购买按钮时，点击关闭购买界面，其余按钮不应该关闭界面
                }
            });
        }
        #endregion

        /// <summary>
        /// Animates a change of purchase form. Quantity buttons and labels fade out and back in,
        /// with each label's box character swapped for the pack character or the reverse. The
        /// preview sprite, the label colours and the outline highlights move to the new form, and
        /// the quantity selection is cleared.
        /// </summary>
        private void ChangePackType(int from, int to)
        {
            // Repeated assignments of the same form are ignored, so no animation plays twice.
            if (to == from)
                return;

            // 改变文字颜色
            if (to == 0) // 换成卡包
            {
                // Every quantity button is made interactable and faded out and back in over two
                // animeTime steps; DOComplete first snaps any running fade on it to its end.
                foreach (var button in B_list)
                {
                    button.interactable = true;
                    button.image.DOComplete();
                    button.image.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                    {
                        button.image.DOFade(1, animeTime).SetEase(selectEase);
                    };
                }
                // The selection is cleared here. The box/pack click handlers pick B0 again after
                // their own fade, and ResetUI does so directly.
                selectedButton.CardOpenNum = null;

                foreach (var textMeshPro in Btext_list)
                {
                    textMeshPro.DOComplete();
                    textMeshPro.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                    {
                        // The text changes while the label is invisible, so "3 盒" becomes "3 包"
                        // between the two fades. Only that single character changes.
                        textMeshPro.SetText(textMeshPro.text.Replace("盒", "包"));
                        textMeshPro.DOFade(1, animeTime).SetEase(selectEase);
                    };
                }

                // showModel应该换贴图

                showModel.DOComplete();
                // The sprite is swapped at the invisible midpoint of the fade.
                showModel.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                {
                    showModel.sprite = packSprite;
                    showModel.DOFade(1, animeTime).SetEase(selectEase);
                };

                // 设置文字颜色
                if (ColorUtility.TryParseHtmlString("#797979", out Color _boxColor))// 盒子的文字是深色
                {
                    boxText.color = _boxColor;
                }
                if (ColorUtility.TryParseHtmlString("#c09c87", out Color _packColor))// 卡包文字浅色
                {
                    packText.color = _packColor;
                }


                // 显示卡包的轮廓选中效果，消失卡盒选中效果
                boxLight.gameObject.SetActive(true);
                // The old highlight is forced active so its fade-out is visible, then hidden when
                // the fade ends.
                boxLight.DOComplete();
                boxLight.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                {
                    boxLight.gameObject.SetActive(false);
                    // A zero-length fade puts its alpha back to 1 while hidden, so it is opaque
                    // the next time it is activated.
                    boxLight.DOFade(1, 0).SetEase(selectEase);
                    // 根据动效来改变不醒目的一边
                    packLight.DOComplete();
                    // A zero-length fade to 0 makes the new highlight transparent before it is
                    // activated, so it appears with a fade rather than a pop.
                    packLight.DOFade(0, 0).SetEase(selectEase).onComplete = () =>    // 透明了之后，
                    {
                        packLight.gameObject.SetActive(true);
                        packLight.DOFade(1, animeTime).SetEase(selectEase);
                    };

                };

            }
            else // 换成盒子
            {
                foreach (var button in B_list)
                {
                    button.interactable = true;
                    button.image.DOComplete();
                    button.image.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                    {
                        button.image.DOFade(1, animeTime).SetEase(selectEase);
                    };
                }
                // Same steps as the pack branch, with the roles of pack and box exchanged.
                selectedButton.CardOpenNum = null;

                foreach (var textMeshPro in Btext_list)
                {
                    textMeshPro.DOComplete();
                    textMeshPro.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                    {
                        // Converts the labels back to the box character for the box form.
                        textMeshPro.SetText(textMeshPro.text.Replace("包", "盒"));
                        textMeshPro.DOFade(1, animeTime).SetEase(selectEase);
                    };
                }


                // showModel应该换贴图

                showModel.DOComplete();
                showModel.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                {
                    showModel.sprite = boxSprite;
                    showModel.DOFade(1, animeTime).SetEase(selectEase);
                };

                // 显示卡盒的轮廓选中效果，消失卡包轮廓选中效果
                packLight.gameObject.SetActive(true);
                packLight.DOComplete();
                packLight.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
                {
                    packLight.gameObject.SetActive(false);
                    packLight.DOFade(1, 0).SetEase(selectEase);
                    boxLight.DOComplete();
                    boxLight.DOFade(0, 0).SetEase(selectEase).onComplete = () =>
                    {
                        boxLight.gameObject.SetActive(true);
                        boxLight.DOFade(1, animeTime).SetEase(selectEase);
                    };
                };
                // The colours swap relative to the pack branch: the pack label turns dark and the
                // box label light.
                if (ColorUtility.TryParseHtmlString("#797979", out Color _boxColor))// 卡包的文字是深色
                {
                    packText.color = _boxColor;
                }
                if (ColorUtility.TryParseHtmlString("#c09c87", out Color _packColor))// 盒子文字浅色
                {
                    boxText.color = _packColor;
                }

            }

            // The selection marker blinks in both branches to go with the form change.
            SelectMount.DOComplete();
            SelectMount.DOFade(0, animeTime).SetEase(selectEase).onComplete = () =>
            {
                SelectMount.DOFade(1, animeTime).SetEase(selectEase);
            };
        }

        /// <summary>
        /// Selection handler for the quantity buttons. It moves the marker to the new button,
        /// recolours all five buttons and labels, then writes the price for the current form and
        /// index on the purchase button of the item's currency.
        /// </summary>
        private void ChangeMoneyText(Button before, Button after)
        {
            // A null before with a non-null after, as on first selection, still runs in full.
            if (before != null && after != null && before == after)
            {
                return;
            }

            // When after is null (a cleared selection), the marker stays where it is and the
            // colours are unchanged.
            if (after != null)
            {
                SelectMount.DOComplete();
                SelectMount.DOFade(0, 0.2f).SetEase(selectEase).onComplete = () =>
                {
                    // The marker jumps to the button's local position while faded out, so it is
                    // assumed to share the buttons' parent space.
                    SelectMount.transform.localPosition = after.transform.localPosition;
                    SelectMount.DOFade(1, 0.2f).SetEase(selectEase);
                };

                // The selected button gets a white background and the light label colour; each
                // other button gets a grey background and a grey label.
                foreach (var keyValuePair in btn2tmp)
                {
                    if (keyValuePair.Key == after)
                    {
                        if (ColorUtility.TryParseHtmlString("#e6cc9e", out Color _blueColor))
                        {
                            keyValuePair.Value.color = _blueColor;
                        }
                        keyValuePair.Key.image.color = Color.white;
                    }
                    else
                    {
                        if (ColorUtility.TryParseHtmlString("#9c9c9c", out Color _blackColor))
                        {
                            keyValuePair.Value.color = _blackColor;
                        }
                        if (ColorUtility.TryParseHtmlString("#cabeb5", out Color _greyColor))// 灰色
                        {
                            keyValuePair.Key.image.color = _greyColor;
                        }
                    }
                }
            }


            // Without an item only the visuals change; index and prices keep their previous
            // values.
            if (ready_item != null)
            {
                // A cleared selection blanks both price labels, so no stale price shows during a
                // form change.
                if (after == null)
                {
                    GoldMount.SetText(string.Empty);
                    SilverMount.SetText(string.Empty);
                    return;
                }
                // Index comes from the GameObject name, not from B_list, so renaming a button in
                // the prefab turns index into null and no price is written.
                switch (after.name)
                {
                    case "B0":
                        index = 0;
                        break;
                    case "B1":
                        index = 1;
                        break;
                    case "B2":
                        index = 2;
                        break;
                    case "B3":
                        index = 3;
                        break;
                    case "B4":
                        index = 4;
                        break;
                    default:
                        index = null;
                        break;
                }

                // Always true for B0–B4; the amount itself is not used further.
                if (button2AmontDic.TryGetValue(after, out int amount))
                {
                    // CurrencyType is compared as a string; a value other than "1" or "2" leaves
                    // both purchase buttons as they were.
                    if (ready_item.CurrencyType.Equals("1"))
                    {
                        if (index != null)
                        {
                            string price = string.Empty;
                            if (packType.Basic == 0)
                            {
                                // Example: with Packprice "10|30|50|100|150" and B3 selected,
                                // index 3 gives "100". The string needs at least index + 1
                                // segments.
                                price = ready_item.Packprice.Split(new char[] { '|' })[index.Value];
                            }
                            else
                            {
                                price = ready_item.Boxprice.Split(new char[] { '|' })[index.Value];
                            }
                            GoldMount.SetText(price);

                            // Only one purchase button is visible at a time, chosen by the item's
                            // currency.
                            this.SilverPurchase.gameObject.SetActive(false);
                            this.GoldPurchase.gameObject.SetActive(true);
                            this.SelectMount.gameObject.SetActive(true);
                            GoldMount.DOComplete();
                        }
                    }
                    else if (ready_item.CurrencyType.Equals("2"))
                    {
                        // Same steps as the gold branch, showing the second currency's button and
                        // hiding the gold one.
                        if (index != null)
                        {
                            string price = string.Empty;
                            if (packType.Basic == 0)
                            {
                                price = ready_item.Packprice.Split(new char[] { '|' })[index.Value];
                            }
                            else
                            {
                                price = ready_item.Boxprice.Split(new char[] { '|' })[index.Value];
                            }
                            SilverMount.SetText(price);

                            this.SilverPurchase.gameObject.SetActive(true);
                            this.GoldPurchase.gameObject.SetActive(false);
                            this.SelectMount.gameObject.SetActive(true);
                            SilverMount.DOComplete();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A null item is ignored and the panel stays in its current state.
        /// </summary>
        public void ShowPanelByItem(InGameItem item)
        {
            if (item != null)
            {
                // Must be stored before activation, because OnEnable only resets the UI when
                // ready_item is set at that moment.
                ready_item = item;
                gameObject.SetActive(true);
            }
        }



        /// <summary>
        /// 重置item相关的UI
        /// </summary>
        private void ResetUI()
        {
            //　重置打包类型
            packType.Basic = 0;

            // B0B1B2B3B4恢复选中图片
            foreach (var button in B_list)
            {
                button.interactable = true;
            }
            // 因为初始自动选中B0了
            selectedButton.CardOpenNum = null;

            // 改变文字颜色
            foreach (var textMeshPro in Btext_list)
            {
                textMeshPro.SetText(textMeshPro.text.Replace("盒", "包"));
            }

            // For currency "2" the gold button is hidden here. The silver one is shown when
            // ChangeMoneyText runs for B0 just below.
            if (ready_item.CurrencyType == "1")
            {
                GoldPurchase.gameObject.SetActive(true);
                SelectMount.gameObject.SetActive(true);
            }
            else if (ready_item.CurrencyType == "2")
            {
                GoldPurchase.gameObject.SetActive(false);
                SelectMount.gameObject.SetActive(true);
            }

            // Because the previous line set null, this assignment counts as a change and fills in
            // prices for the one-item quantity.
            selectedButton.CardOpenNum = B0;
            SelectMount.gameObject.SetActive(true);
        }


        #region button onclick

        /// <summary>
        /// Only updates the selection value; all visual and price work runs in ChangeMoneyText
        /// through selectedButton's Listener.
        /// </summary>
        private void AddB_ButtonListener(Button button1)
        {
            selectedButton.CardOpenNum = button1;
        }

        #endregion

        /// <summary>
        /// Fades the panel out instead of hiding it at once. The background goes from alpha 0.8 to
        /// 0 and then deactivates the GameObject. Every image and text under BarMain fades from 1
        /// to 0 over the same 0.8 s.
        /// </summary>
        private void ClosePanel()
        {
            BackGroundCancel.image.DOComplete();
            // Uses the mask's RGB so the background tint matches it, starting at the 0.8 alpha
            // that OnEnable fades up to.
            BackGroundCancel.image.color = new Color(mask.color.r, mask.color.g, mask.color.b, 0.8f);
            BackGroundCancel.image.DOFade(0, 0.8f).onComplete = () =>
            {
                this.gameObject.SetActive(false);
            };
            // 恢复整个panel
            List<Image> images = new List<Image>(BarMain.GetComponentsInChildren<Image>());
            // Alpha is set to 1 before each fade, so elements that were mid-fade still fade out
            // from fully visible.
            for (int i = 0; i < images.Count; i++)
            {
                images[i].DOComplete();
                images[i].color = new Color(images[i].color.r, images[i].color.g, images[i].color.b, 1);
                images[i].DOFade(0, 0.8f);
            }
            // Inactive children are skipped by GetComponentsInChildren's default, so hidden
            // elements such as the unused purchase button or highlight keep their alpha.
            List<TextMeshProUGUI> tmps = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < tmps.Count; i++)
            {
                tmps[i].DOComplete();
                tmps[i].color = new Color(tmps[i].color.r, tmps[i].color.g, tmps[i].color.b, 1);
                tmps[i].DOFade(0, 0.8f);
            }
        }

        #region 生命周期
        /// <summary>
        /// One-time setup; the panel hides itself at the end, so it first appears through
        /// ShowPanelByItem.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // The static Self reference points at the most recently initialised instance.
            Self = this;

            // Widgets have to be resolved before listeners are attached, since the listeners
            // capture and use these fields.
            InitUIElements();
            AddButtonListener();

            // If the object was active, this triggers OnDisable and ready_item is cleared.
            this.gameObject.SetActive(false);

            // Requires a Canvas on the same GameObject; without one GetComponent returns null and
            // this line throws.
            gameObject.GetComponent<Canvas>().sortingLayerName = "UI";
        }
        /// <summary>
        /// Runs on every activation: it resets the selection when an item is present and fades the
        /// background and BarMain contents in from transparent.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            // Skipped when the panel is enabled without an item, since ResetUI reads
            // ready_item.CurrencyType.
            if (ready_item != null)
            {
                ResetUI();
            }
            // BarMain is activated before collecting children, so its contents are included in the
            // fade-in.
            BarMain.SetActive(true);

            BackGroundCancel.image.DOComplete();
            // Background starts transparent and reaches the 0.8 alpha that ClosePanel fades down
            // from.
            BackGroundCancel.image.color = new Color(mask.color.r, mask.color.g, mask.color.b, 0);
            BackGroundCancel.image.DOFade(0.8f, 0.8f);

            // Children are forced to alpha 0 and faded to 1 over 0.8 s; DOComplete first ends any
            // fade-out still left from ClosePanel.
            List<Image> images = new List<Image>(BarMain.GetComponentsInChildren<Image>());
            for (int i = 0; i < images.Count; i++)
            {
                images[i].DOComplete();
                images[i].color = new Color(images[i].color.r, images[i].color.g, images[i].color.b, 0);
                images[i].DOFade(1, 0.8f);
            }
            List<TextMeshProUGUI> tmps = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < tmps.Count; i++)
            {
                tmps[i].DOComplete();
                tmps[i].color = new Color(tmps[i].color.r, tmps[i].color.g, tmps[i].color.b, 0);
                tmps[i].DOFade(1, 0.8f);
            }
        }

        /// <summary>
        /// The item is cleared only on deactivation, which follows the end of ClosePanel's 0.8 s
        /// fade.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            this.ready_item = null;// 防止打开的时候还能购买
        }
        #endregion

        #region 属性
        /// <summary>
        /// Setting this stores the item without activating the panel, unlike ShowPanelByItem.
        /// </summary>
        public InGameItem Ready_item
        {
            get { return ready_item; }
            set { ready_item = value; }
        }
        #endregion

        /// <summary>
        /// Loaded in InitUIElements and used by ChangePackType as the preview image for each form.
        /// </summary>
        private Sprite boxSprite;
        private Sprite packSprite;
    }
}
