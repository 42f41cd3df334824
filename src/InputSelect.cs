/*
 * Hides the TMP input field's placeholder on Init and shows it again on UnInit.
 */
using UnityEngine;
using TMPro;

public class InputSelect : MonoBehaviour
{
    public void Init()
    {
        GetComponent<TMP_InputField>().placeholder.gameObject.SetActive(false);
    }
    public void UnInit()
    {
        GetComponent<TMP_InputField>().placeholder.gameObject.SetActive(true);
    }
}
