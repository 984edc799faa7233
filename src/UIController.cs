/*
 * Button handlers for the menus: one loads the scene at build index 1, the other two swap which of
 * the main menu and credits panels is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    public GameObject Mainmenu;
    public GameObject Credits;
    public GameObject HUD;

    public void MainmenuGotoPlayScene()
    {
        SceneManager.LoadScene(1);
    }

    public void MainmenuGotoCredits()
    {
        Mainmenu.SetActive(false);
        Credits.SetActive(true);
    }

    public void CreditsGotoMainmenu()
    {
        Mainmenu.SetActive(true);
        Credits.SetActive(false);
    }
}
