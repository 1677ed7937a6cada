/*
 * Singleton that opens or closes the panel for the current I2 Localization language. It does this
 * by sending "Open" or "Close" to one of three PlayMaker FSMs. Awake registers the instance and
 * opens the matching panel immediately.
 */
using HutongGames.PlayMaker;
using I2.Loc;
using UnityEngine;

public class Language_UI:Instance<Language_UI>
{
    public PlayMakerFSM ChineseSimplified;
    public PlayMakerFSM English;
    public PlayMakerFSM ChineseTraditional;
    public  void OpenLanguage()
    {
        var language = LocalizationManager.CurrentLanguage;
        // A language other than the three listed matches no case, so no FSM receives the event.
        switch (language)
        {
            case "Chinese (Simplified)":
                ChineseSimplified.SendEvent("Open");
                break;
            case "English":
                English.SendEvent("Open");
                break;
            case "Chinese (Traditional)":
                ChineseTraditional.SendEvent("Open");
                break;
        }
    }

    /// <summary>
    /// The language is read again here. If it changed since opening, "Close" goes to the new
    /// language's FSM, not the one that was opened.
    /// </summary>
    public  void CloseLanguage()
    {
        var language = LocalizationManager.CurrentLanguage;
        switch (language)
        {
            case "Chinese (Simplified)":
                ChineseSimplified.SendEvent("Close");
                break;
            case "English":
                English.SendEvent("Close");
                break;
            case "Chinese (Traditional)":
                ChineseTraditional.SendEvent("Close");
                break;
        }
    }

    protected override void Awake()
    {
        instance = this;
        OpenLanguage();
    }
}
