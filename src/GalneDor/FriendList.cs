/*
 * Drives one collapsible group of friend rows with a header button that toggles it. Init restores
 * the group's open state from PlayerPrefs, and Close saves it back. SetData reuses pooled rows and
 * creates more only when needed. While open, the group is sized to a 40-unit header plus one row
 * height per friend. SetData, OpenGroup and CloseGroup each force a vertical layout pass on
 * FriendView's list, so the sibling groups shift to match.
 */
using System;
using Lorlania;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using System.Collections.Generic;
using BrinoVex;

namespace GalneDor {
  public class FriendList : AView {
    public GameObject friendlineContent;
    public Image groupArrow;
    public Text friendNumTxt;
    public Button openBtn;
    /// <summary>
    /// Pool of rows; entries beyond the current friend count are hidden rather than destroyed.
    /// </summary>
    private List<FriendItem> itemList = new List<FriendItem>();
    private bool open;
    public string key;
    /// <summary>
    /// Friend count from the last SetData; OpenGroup uses it to size the group.
    /// </summary>
    public int allFriendNum;

    protected override void OnInit(object data) {
      base.OnInit(data);
      this.FindElement();
      this.ElementInit();
    }

    public void FindElement() {
      this.groupArrow = this.FindChild<Image>("FriendGroupDrop/FriendGroupArrow");
      this.friendNumTxt = this.FindChild<Text>("FriendGroupDrop/FriendTxt");
      this.openBtn = this.FindChild<Button>("FriendGroupDrop");
      this.friendlineContent = this.FindChild("FriendLine");
    }

    public void ElementInit() {
      this.openBtn.onClick.AddListener(() =>
      {
        if (this.open)
          this.CloseGroup();
        else
          this.OpenGroup();
      });
    }

    public void Init(string _key) {
      key = _key;
      // The saved string is written by Close with bool.ToString, so it parses back to the same
      // flag.
      if (PlayerPrefs.HasKey(_key)) {
        open = bool.Parse(PlayerPrefs.GetString(_key));
      } else {
        // Without a saved value, favourite and online start open and offline starts closed; any
        // other key keeps the current value, which is false on a new group.
        switch (_key) {
          case "favourite":
          case "online":
            open = true;
            break;
          case "offline":
            open = false;
            break;
        }
      }
      if (open)
        OpenGroup();
      else
        CloseGroup();
    }

    public void SetData(List<FriendVo> listMess, bool isFav = false) {
      var onlineNum = 0;
      if (listMess == null || listMess.Count == 0) {
        this.allFriendNum = 0;
        onlineNum = 0;
        if (itemList.Count > 0) {
          for (var i = 0; i < this.itemList.Count; ++i) {
            this.itemList[i].IsShow = false;
          }
        }
      } else {
        this.allFriendNum = listMess.Count;
        for (var i = 0; i < this.itemList.Count; ++i) {
          this.itemList[i].IsShow = false;
        }
        // Row i is reused when it exists; otherwise CreateFriendItem appends it, and because i
        // grows by one each pass, the new row lands at index i.
        for (var i = 0; i < this.allFriendNum; ++i) {
            if (i >= this.itemList.Count)
                CreateFriendItem(listMess[i]);
            else
                this.itemList[i].SetData(listMess[i]);
            this.itemList[i].IsShow = true;
            // Only the exact string "online" counts toward the online total.
            if (listMess[i].Online == "online")
                ++onlineNum;
        }
      }
      this.friendNumTxt.gameObject.SetActive(isFav);
      if (isFav)
        this.friendNumTxt.text = onlineNum.ToString() + "/" + this.allFriendNum.ToString();
      // Height is 40 for the header plus the first row's height times the count, so rows 80 tall
      // and 5 friends give 440; a closed or empty group collapses to the header.
      if (this.open && this.allFriendNum > 0)
        this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(
          this.transform.GetComponent<RectTransform>().sizeDelta.x,
          40f + this.friendlineContent.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.y * this.allFriendNum);
      else
        this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(
          this.transform.GetComponent<RectTransform>().sizeDelta.x, 40f);
      this.friendlineContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
      // FriendView.Instance must already be set, because the outer list is laid out again here.
      FriendView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
    }

    public void CreateFriendItem(FriendVo friendvo) {
      FriendItem component = CreatElementWithGameObject<FriendItem>(Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/friendchat.ab", "FriendItem.prefab"), this.friendlineContent.transform));
      this.itemList.Add(component);
      component.SetData(friendvo);
    }

    public void OpenGroup() {
      this.open = true;
      this.groupArrow.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0f);
        // With no friends, the height is left as it was, since there is no row to measure.
        if (this.allFriendNum > 0)
            this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(
                this.transform.GetComponent<RectTransform>().sizeDelta.x,
                40f + this.friendlineContent.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta.y * this.allFriendNum);
      FriendView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
      this.friendlineContent.SetActive(true);
    }

    public void CloseGroup() {
      this.open = false;
      this.groupArrow.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 90f);
      this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(this.transform.GetComponent<RectTransform>().sizeDelta.x, 40f);
      FriendView.Instance.friendListContent.GetComponent<VerticalLayoutGroup>().SetLayoutVertical();
      this.friendlineContent.SetActive(false);
    }

    /// <summary>
    /// Only collapses the height; the rows, the open flag and the count are left unchanged.
    /// </summary>
    public void ClearList() {
      this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(this.transform.GetComponent<RectTransform>().sizeDelta.x, 40f);
    }

    public void Close() {
      // Stored as "True" or "False", which Init reads back with bool.Parse.
      PlayerPrefs.SetString(this.key, this.open.ToString());
    }
  }
}
