// The start: does the Unity host's part. It builds the main menu (scene 0) and, when a script asks
// for build index 1, the play scene, then runs one frame for each command read from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static UIController menu;
    static PlayerController player;
    static EnemyController enemy;
    static TargetController target;
    static NPCController npc;

    public static void Main()
    {
        // Invariant culture makes float.TryParse accept "wait 0.5" with a dot and makes Show print
        // its numbers with dots, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Hooking SceneManager to Load means a script's LoadScene call rebuilds the scenes here.
        SceneManager.Loader = Load;
        Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string command = line.Trim();
            float seconds = 0;
            // Matching ignores case, so "d" gives KeyCode.D. Casting to nullable makes
            // FirstOrDefault give null when nothing matches, instead of KeyCode.A, the enum's zero
            // value.
            KeyCode? key = Enum.GetValues<KeyCode>().Cast<KeyCode?>()
                .FirstOrDefault(code => code.ToString().Equals(command, StringComparison.OrdinalIgnoreCase));
            // Menu commands apply only while menu is set. In the play scene, "play" falls through
            // to the key and wait check and is reported as unknown.
            if (menu != null && command == "play")
            {
                menu.MainmenuGotoPlayScene();
            }
            else if (menu != null && command == "credits")
            {
                menu.MainmenuGotoCredits();
            }
            else if (menu != null && command == "back")
            {
                menu.CreditsGotoMainmenu();
            }
            else if (key == null && !(command.StartsWith("wait ") && float.TryParse(command[5..], out seconds)))
            {
                Console.WriteLine("unknown command: " + command);
                continue;
            }
            Engine.Frame(seconds, key);
            Console.WriteLine(Show());
        }
    }

    static void Load(int index)
    {
        // Clearing first drops the old scene's scripts and pending coroutines before the new
        // scripts' Start runs.
        Engine.Clear();
        // A null menu is how Main and Show tell the play scene from the menu scene.
        menu = null;
        if (index == 0)
        {
            menu = Engine.Add(new UIController { Mainmenu = new GameObject(), Credits = new GameObject(), HUD = new GameObject() });
            // Credits starts hidden so the main menu panel shows first.
            menu.Credits.SetActive(false);
            return;
        }
        // GameManager is added but not kept, since Show reads only the four controllers below.
        Engine.Add(new GameManager());
        player = Engine.Add(new PlayerController { transform = { position = new Vector3(3.0f, 0.5f, 0.0f) } });
        enemy = Engine.Add(new EnemyController());
        target = Engine.Add(new TargetController());
        npc = Engine.Add(new NPCController());
    }

    static string Show()
    {
        if (menu != null)
        {
            return menu.Mainmenu.activeSelf ? "menu: Mainmenu shows" : "menu: Credits shows";
        }
        // The enemy and target lookAt values are static fields, not per-instance state.
        Vector3 at = player.transform.position;
        return $"player at ({at.x}, {at.y}, {at.z}) y {player.transform.localEulerAngles.y}"
            + $" | enemy y {enemy.transform.localEulerAngles.y} lookAt {EnemyController.Enemy_lookAt}"
            + $" | target y {target.transform.localEulerAngles.y} lookAt {TargetController.Target_lookAt}"
            + $" | npc y {npc.transform.localEulerAngles.y}";
    }
}
