using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: Start <AniSpeed2 … AniSpeed10 | EyeSpeed | FairyAni2 | Collector>");
    return 2;
}
var game = new Game(args[0]);
string line;
while (!game.quit && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(game.Play(line));
}
return 0;

/// <summary>
/// Plays Unity's part for one of the game's components: builds a scene that holds it, plays its
/// frames and takes the player's input as typed lines.
/// </summary>
public class Game
{
    /// <summary>
    /// The tags of Collector's buildings, in eBuildingName order.
    /// </summary>
    static readonly string[] BuildingTags =
    {
        "行政樓", "校醫院", "成教樓", "教一樓", "A座", "B座", "教二樓", "C座", "E座", "F座", "禮堂", "圖書館",
        "教三樓", "教四樓", "學生公寓3號樓", "研究生公寓", "學生公寓4號樓", "電氣與電子工程學院", "第三學生食堂",
        "網球場", "籃球場", "學生公寓9號樓", "學生公寓10號樓", "學生公寓11號樓", "學生公寓12號樓", "足球場", "教五樓",
        "學教工宿舍", "學生公寓14號樓", "第一學生食堂", "學生公寓", "學生公寓2號樓"
    };

    readonly Type componentType;
    public MonoBehaviour component;
    public bool quit;

    public Game(string componentName)
    {
        componentType = typeof(Collector).Assembly.GetType(componentName);
        if (componentType == null || !typeof(MonoBehaviour).IsAssignableFrom(componentType))
        {
            throw new ArgumentException("no such component: " + componentName);
        }
        // A new run starts with nothing saved.
        PlayerPrefs.DeleteAll();
        Build();
    }

    /// <summary>
    /// Loads the component's scene anew, as a scene of the game would hold it.
    /// </summary>
    void Build()
    {
        Engine.Clear();
        var holder = new GameObject(componentType.Name);
        if (componentType == typeof(Collector))
        {
            BuildCollector(holder.AddComponent<Collector>());
        }
        else if (componentType == typeof(FairyAni2))
        {
            holder.AddComponent<Animation>();
            var fairy = holder.AddComponent<FairyAni2>();
            fairy.TriggerObject1 = new GameObject("TriggerObject1");
            fairy.TriggerObject2 = new GameObject("TriggerObject2");
            fairy.TriggerObject3 = new GameObject("TriggerObject3");
            fairy.TriggerObject4 = new GameObject("TriggerObject4");
        }
        else
        {
            holder.AddComponent<Animator>();
            holder.AddComponent(componentType);
        }
        component = holder.GetComponent<MonoBehaviour>();
    }

    /// <summary>
    /// A camera at the centre that carries the Collector, and around it one target for each tag it
    /// knows and one untagged target.
    /// </summary>
    static void BuildCollector(Collector collector)
    {
        collector.Aim = new GameObject("Aim");
        collector.Aim.AddComponent<SpriteRenderer>();
        collector.AimSprites = new[] { new Sprite { name = "idle" }, new Sprite { name = "on target" } };
        string[] tags = BuildingTags.Concat(new[] { "主選單", "DOOR1", "Untagged" }).ToArray();
        for (int i = 0; i < tags.Length; i++)
        {
            float angle = (i + 0.5f) * 2 * MathF.PI / tags.Length;
            var target = new GameObject(tags[i]) { tag = tags[i] };
            target.transform.position = new Vector3(10 * MathF.Sin(angle), 0, 10 * MathF.Cos(angle));
            target.AddComponent<SphereCollider>();
        }
        collector.Door = Engine.objects.Find(o => o.tag == "DOOR1");
        collector.Door.SetActive(false);
        collector.Board = new GameObject("Board");
        collector.Board.AddComponent<UpdateBoard>().Markers = BuildingTags.Select(tag => Hidden(new GameObject("Marker " + tag))).ToArray();
        collector.bBuilding = new bool[BuildingTags.Length];
        collector.Btn = Enumerable.Range(0, 6).Select(i => new GameObject("Btn" + i)).ToArray();
    }

    static GameObject Hidden(GameObject gameObject)
    {
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// One typed line: a number plays that many frames with nothing pressed; "look tag" turns the
    /// camera towards the target with that tag; "y height" moves the component's object; the name
    /// of a public method of the component calls it; other words are pressed for one frame.
    /// </summary>
    public string Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = "";
        MethodInfo method = words.Length == 1 ? componentType.GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : null;
        if (words.Length == 2 && words[0] == "look")
        {
            Look(Engine.objects.Find(o => o.tag == words[1] && o.GetComponent<SphereCollider>() != null));
        }
        else if (words.Length == 2 && words[0] == "y")
        {
            Vector3 position = component.transform.position;
            component.transform.position = new Vector3(position.x, float.Parse(words[1], CultureInfo.InvariantCulture), position.z);
        }
        else if (method != null)
        {
            method.Invoke(component, null);
        }
        else if (words.Length == 1 && int.TryParse(words[0], out int frames))
        {
            for (int i = 0; i < frames && !quit; i++)
            {
                said += Frame(new string[0]);
            }
        }
        else
        {
            said = Frame(words);
        }
        return quit ? said.TrimEnd() : said + Describe();
    }

    /// <summary>
    /// Plays one frame, then acts on a scene load or quit that the frame asked for.
    /// </summary>
    string Frame(string[] pressed)
    {
        Engine.Frame(pressed);
        if (Engine.quitRequested)
        {
            quit = true;
            return "Application.Quit\n";
        }
        if (Engine.sceneToLoad is int buildIndex)
        {
            Build();
            return "LoadScene " + buildIndex + "\n";
        }
        return "";
    }

    void Look(GameObject target)
    {
        Transform camera = component.transform;
        Vector3 to = target.transform.position - camera.position;
        float level = MathF.Sqrt(to.x * to.x + to.z * to.z);
        camera.eulerAngles = new Vector3(-MathF.Atan2(to.y, level) * 180 / MathF.PI, MathF.Atan2(to.x, to.z) * 180 / MathF.PI, 0);
    }

    /// <summary>
    /// What the player would see.
    /// </summary>
    string Describe()
    {
        if (component is Collector collector)
        {
            return "aim " + collector.Aim.GetComponent<SpriteRenderer>().sprite?.name
                + ", found " + collector.FoundNo + " of " + collector.TotalSearch
                + ", Btn shown " + Shown(collector.Btn)
                + ", markers shown " + Shown(collector.Board.GetComponent<UpdateBoard>().Markers)
                + ", door " + (collector.Door.activeSelf ? "shown" : "hidden");
        }
        var animator = component.GetComponent<Animator>();
        var animation = component.GetComponent<Animation>();
        return (animator == null ? "" : "speed " + Number(animator.speed) + ", normalizedTime " + Number(animator.GetCurrentAnimatorStateInfo(0).normalizedTime) + ", ")
            + (animation == null ? "" : "playing " + animation.playing + ", ")
            + "shown " + string.Join(" ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name));
    }

    static string Shown(GameObject[] items)
    {
        return "[" + string.Join(" ", Enumerable.Range(0, items.Length).Where(i => items[i] != null && items[i].activeSelf)) + "]";
    }

    static string Number(float value)
    {
        return value.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
