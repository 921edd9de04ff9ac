// The start: this console program does the host's part that Unity plays in the real game. It
// builds each scene's objects with the game's script on one of them and the script's public fields
// wired as the Inspector would, starts at build index 0 and plays the commands read from standard
// input, printing the screen after each one.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    static readonly string[] hidden = { "exitPanel", "settingPanel", "musicOFFImg", "soundOFFImg",
        "informationPanel", "desertPanel", "cityPanel", "hotalPanel", "loading" };
    const int enemiesInGroup = 3;
    static MonoBehaviour script;

    public static void Main()
    {
        Start();
        Print();
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null && line != "quit")
        {
            Do(line);
            Print();
        }
    }

    /// <summary>Registers the scenes in build order, then loads build index 0 and runs its first frame.</summary>
    public static void Start()
    {
        Engine.Reset();
        Engine.AddScene("Loading", () => Build<Loading>());
        Engine.AddScene("Startmenu", () => Build<Menu>());
        Engine.AddScene("Scenes", () => Build<SceneSelection>());
        Engine.AddScene("lvlselection", () => Picker<LevelSelection>(2));
        Engine.AddScene("lvlselection 1", () => Picker<LevelSelection1>(12));
        Engine.AddScene("lvlselection 2", () => Picker<LevelSelection2>(22));
        Engine.AddScene("lv-1", Level);
        Engine.AddScene("lv-2", Level);
        Engine.AddScene("lv-3", Level);
        Engine.AddScene("Store", () => script = null);
        Engine.Load(0);
        Engine.Frame();
    }

    /// <summary>Plays one command: click NAME, key Escape, wait SECONDS, kill or die.</summary>
    public static void Do(string command)
    {
        string[] words = command.Split(' ', 2);
        switch (words[0])
        {
            case "click":
                Engine.Frame(() => script?.GetType().GetMethod(words[1])?.Invoke(script, null));
                break;
            case "key":
                Engine.keys.Add(Enum.Parse<KeyCode>(words[1]));
                Engine.Frame();
                Engine.keys.Clear();
                break;
            case "wait":
                for (int frames = (int)Math.Round(double.Parse(words[1]) * 30); frames > 0; frames--)
                    Engine.Frame();
                break;
            case "kill":
                Engine.Frame(() => GameObject.FindGameObjectWithTag("Enemy")?.SetActive(false));
                break;
            case "die":
                // As the kit's player script does when the player dies.
                Engine.Frame(() =>
                {
                    if (script is Gamecontroller game)
                    {
                        game.healthbar.fillAmount = 0;
                        Gamecontroller.lvlfailled = true;
                    }
                });
                break;
        }
    }

    static T Build<T>() where T : MonoBehaviour
    {
        T built = new GameObject(typeof(T).Name).AddComponent<T>();
        script = built;
        GameObject click = new GameObject("Click"), music = new GameObject("musicPause"), player = null;
        click.AddComponent<AudioSource>();
        music.AddComponent<AudioSource>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value;
            if (field.Name == "soundPause")
                value = click;
            else if (field.Name == "musicPause")
                value = music;
            else if (field.Name.StartsWith("player"))
                value = player ??= new GameObject("player") { tag = "Player" };
            else if (field.FieldType == typeof(AudioClip))
                value = new AudioClip();
            else if (field.FieldType == typeof(GameObject))
                value = new GameObject(field.Name);
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
                value = new GameObject(field.Name).AddComponent(field.FieldType);
            else
                continue;
            field.SetValue(built, value);
        }
        foreach (string name in hidden)
            GameObject.Find(name)?.SetActive(false);
        return built;
    }

    /// <summary>A level picker, with the lock objects over its second to tenth levels, named by their number.</summary>
    static void Picker<T>(int first) where T : MonoBehaviour
    {
        Build<T>();
        for (int level = first; level < first + 9; level++)
            new GameObject(level.ToString());
    }

    static void Level()
    {
        Gamecontroller game = Build<Gamecontroller>();
        foreach (GameObject group in new[] { game.lv1, game.lv2, game.lv3, game.lv4, game.lv5, game.lv6, game.lv7, game.lv8, game.lv9, game.lv10 })
        {
            for (int enemy = 1; enemy <= enemiesInGroup; enemy++)
                new GameObject(group.name + " enemy" + enemy) { tag = "Enemy", parent = group };
            group.SetActive(false);
        }
        foreach (GameObject weapon in new[] { game.ak47, game.shotgun, game.m4, game.m5, game.sniper })
            weapon.AddComponent<WeaponBehavior>();
    }

    /// <summary>The scene's name and time scale, then each object active in the hierarchy with its components' state.</summary>
    static void Print()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + " timeScale " + Time.timeScale);
        foreach (GameObject o in Engine.objects)
        {
            if (!o.activeInHierarchy)
                continue;
            string line = "  " + o.name;
            foreach (Component c in o.GetComponents<Component>())
                line += c switch
                {
                    AudioSource source => " AudioSource " + (source.enabled ? "on" : "off"),
                    Text text => " Text \"" + text.text + "\"",
                    Image image => " Image fill " + image.fillAmount,
                    WeaponBehavior weapon => " haveWeapon " + weapon.haveWeapon,
                    RadarSystem radar => " RadarSystem " + (radar.enabled ? "on" : "off"),
                    _ => ""
                };
            if (o.tag == "Player")
                line += " position " + o.transform.position + " rotation " + o.transform.rotation.eulerAngles;
            Console.WriteLine(line);
        }
    }
}
