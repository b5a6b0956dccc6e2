/*
 * Shows each string raised through GameControl.netHelpEvent in a label, subscribing in Start and
 * unsubscribing on destroy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class netHelpUI : MonoBehaviour
{
    public Text showText;

    private void OnDestroy()
    {
        GameControl.netHelpEvent -= new Action<string>(this.exportText);
    }

    private void Start()
    {
        GameControl.netHelpEvent += new Action<string>(this.exportText);
    }

    public void exportText(string value)
    {
        this.showText.text = value;
    }
}
