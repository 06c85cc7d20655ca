/*
 * Drives the start screen: on first launch only the tap button works, and tapping it hides the
 * prompt, swaps the background and shows the mode and language buttons; later visits open that
 * menu at once. The chosen mode and language are kept in static fields, so they survive the load
 * of the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class detectClicks : MonoBehaviour
{
    public Text tapToPlay;
	public Text Loading;
	public Sprite spr;
	public Button tap;
    public Button noTime;
    public Button Time;
    public Button Language;
    /// <summary>
    /// Static, so backkey can clear it before reloading this scene.
    /// </summary>
    public static bool firstLoad = true;
    public static bool timeGame = false;
    public static string LanguageRuEn = "Ru";
    void Start () 
    {
        // Reset on every load of this scene, even when returning from the game.
        LanguageRuEn = "Ru";
        if (firstLoad == true)
        {
            noTime.gameObject.SetActive(false);
            Time.gameObject.SetActive(false);
            Language.gameObject.SetActive(false);
            tap.onClick.AddListener(LoadMenu);
        }
        else
        {
            LoadMenu();
        }
	}
    void LoadMenu() 
    {
        tapToPlay.GetComponent<taxeFade>().enabled = false;
        tapToPlay.color = new Color(tapToPlay.color.r, tapToPlay.color.g, tapToPlay.color.b, 0);
        tap.gameObject.SetActive(false);
        gameObject.GetComponent<Image>().sprite = spr;
        // Keeps the image's colour but sets alpha to 0.5, making it half transparent.
        gameObject.GetComponent<Image>().color = new Vector4(gameObject.GetComponent<Image>().color.r, gameObject.GetComponent<Image>().color.g,  gameObject.GetComponent<Image>().color.b,  0.5f);
        noTime.gameObject.SetActive(true);
        Time.gameObject.SetActive(true);
        Language.gameObject.SetActive(true);
        // Listeners are added each time LoadMenu runs, which is once per scene load here.
        noTime.onClick.AddListener(noTimeDo);
        Time.onClick.AddListener(TimeDo);
        Language.onClick.AddListener(ChangeLan);
    }

    void noTimeDo()
    {
        Loading.color = new Color(Loading.color.r, Loading.color.g, Loading.color.b, 1);
        timeGame = false;
        SceneManager.LoadSceneAsync("game");
    }
    void TimeDo()
    {
        Loading.color = new Color(Loading.color.r, Loading.color.g, Loading.color.b, 1);
        timeGame = true;
        SceneManager.LoadSceneAsync("game");
    }
    void ChangeLan() {
        // The language button's own label holds the current language; any other label leaves
        // everything unchanged.
        if (Language.GetComponentInChildren<Text>().text == "En")
        {
            Language.GetComponentInChildren<Text>().text = "Ru";
            Time.GetComponentInChildren<Text>().text = "Игра на время";
            noTime.GetComponentInChildren<Text>().text = "Игра";
            LanguageRuEn = "Ru";

        }
        else if (Language.GetComponentInChildren<Text>().text == "Ru")
        {
            Language.GetComponentInChildren<Text>().text = "En";
            Time.GetComponentInChildren<Text>().text = "Playing for time";
            noTime.GetComponentInChildren<Text>().text = "Casual playing";
            LanguageRuEn = "En";
        }
    }
}
