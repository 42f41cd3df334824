/*
 * Extends the UI Button with lists of extra callbacks that run on click, pointer enter and pointer
 * exit. Each handler first runs the Button's own handling, then invokes its list in order,
 * skipping null entries. Click callbacks are added through the public list directly; enter and
 * exit callbacks go through the Add and Remove methods.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using Button = UnityEngine.UI.Button;

public class SuperButton : Button
{
    private List<System.Action> PointerEnterAc = new List<System.Action>();
    private List<System.Action> PointerExitAc = new List<System.Action>();
    public List<System.Action> PointerClickAc = new List<System.Action>();
    public override void OnPointerClick(PointerEventData eventData)
    {
        // The base call comes first, so the Button's own click handling runs before these
        // callbacks.
        base.OnPointerClick(eventData);
        foreach (var ac in PointerClickAc)
        {
            ac?.Invoke();
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        base.OnPointerEnter(eventData);
        foreach (var ac in PointerEnterAc)
        {
            ac?.Invoke();
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        foreach (var ac in PointerExitAc)
        {
            ac?.Invoke();
        }
    }

    public void AddPointerEnterAc(System.Action ac)
    {
        // Duplicates are allowed and each copy runs; each Remove call takes out one copy.
        PointerEnterAc.Add(ac);
    }
    public bool RemovePointerEnterAc(System.Action ac)
    {
        if (PointerEnterAc.Contains(ac))
        {
            return PointerEnterAc.Remove(ac);
        }
        return false;
    }
    public void AddPointerExitAc(System.Action ac)
    {
        PointerExitAc.Add(ac);
    }
    public bool RemovePointerExitAc(System.Action ac)
    {
        if (PointerExitAc.Contains(ac))
        {
            return PointerExitAc.Remove(ac);
        }
        return false;
    }

}
