/*
 * Drives the client code as a console run. It loads every table through ConfFact, feeds hand-built
 * server replies to ClientInvoker, steps a news ticker label frame by frame, lays out a viewport
 * camera and prints what each step leaves. Handlers stands in for both reply interfaces through
 * DispatchProxy. It prints every call and forwards PostNewsTickerMsg's messages to
 * NewsTickerManager.Instance.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the engine's and the rest of the game's part around the client's code, and prints what
/// comes back. An optional argument names another table folder.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // 1. The game tables.
        if (args.Length > 0)
            ConfFact.Folder = args[0];
        // ReqConf reads each table synchronously. A table whose parse throws is logged and not
        // counted, so LoadedCount can end below Names.Length.
        foreach (ConfFiles.LoadDelegate load in ConfFiles.Loads)
            load();
        Console.WriteLine("tables loaded: " + ConfFact.LoadedCount + " of " + ConfFiles.Names.Length);
        Console.WriteLine("rows: BulletConfig " + BulletConfig.arr.Count + ", HeroConfig " + HeroConfig.arr.Count
            + ", ItemConfig " + ItemConfig.arr.Count + ", TextConfig " + TextConfig.arr.Count);

        // 2. Server replies, written into packets as the server would.
        ClientInterface game = DispatchProxy.Create<ClientInterface, Handlers>();
        ClientPlatInterface plat = DispatchProxy.Create<ClientPlatInterface, Handlers>();
        Packet gold = new Packet();
        gold.PutLong(12500);
        ClientInvoker.Invoke(new Command(10, gold), game, plat);
        Packet news = new Packet();
        // The payload starts with a short count of 2. Each message follows in Encode's order:
        // string, int, then time as a double.
        news.PutShort(2);
        new NewsTickerMsgWrap { content = "Server maintenance tonight", precedence = 1, time = 5f }.Encode(news);
        new NewsTickerMsgWrap { content = "A player won the arena!", precedence = 9, time = 4f }.Encode(news);
        ClientInvoker.Invoke(new Command(911, news), game, plat);
        Packet login = new Packet();
        login.PutString("user-42");
        login.PutString("token-abc");
        ClientInvoker.Invoke(new Command(2000, login), game, plat);

        // 3. The news ticker on a label under a panel, frame by frame.
        GameObject panel = new GameObject();
        GameObject labelObject = new GameObject();
        labelObject.transform.parent = panel.transform;
        UILabel label = labelObject.AddComponent<UILabel>();
        NewsTicker ticker = new NewsTicker(label);
        Time.deltaTime = 0.1f;
        string shown = label.text;
        // The loop stops after 120 frames of 0.1 s each (12 s of ticker time), or as soon as the
        // panel is deactivated.
        for (int frame = 1; frame <= 120 && panel.activeSelf; frame++)
        {
            ticker.Update();
            // SendMessage calls Update on the label object's components, after the ticker's own
            // Update for this frame.
            labelObject.SendMessage("Update");
            if (label.text != shown)
                Console.WriteLine("frame " + frame + ": label shows \"" + label.text + "\"");
            if (!panel.activeSelf)
                Console.WriteLine("frame " + frame + ": panel hidden");
            // Remembering the text makes each change print once, not on every frame it stays.
            shown = label.text;
        }

        // 4. A viewport camera between two anchors.
        Screen.width = 1280;
        Screen.height = 800;
        Camera.main = new GameObject().AddComponent<Camera>();
        GameObject viewportObject = new GameObject();
        Camera viewportCamera = viewportObject.AddComponent<Camera>();
        UIViewport viewport = viewportObject.AddComponent<UIViewport>();
        viewport.topLeft = new GameObject().transform;
        // The anchors span 640 by 400 units. That is half of the 1280 by 800 screen in each
        // direction.
        viewport.topLeft.position = new Vector3(320, 600, 0);
        viewport.bottomRight = new GameObject().transform;
        viewport.bottomRight.position = new Vector3(960, 200, 0);
        // Start and then LateUpdate run in the engine's order before the camera rect is read.
        viewportObject.SendMessage("Start");
        viewportObject.SendMessage("LateUpdate");
        Rect rect = viewportCamera.rect;
        Console.WriteLine("viewport rect: x " + rect.x + ", y " + rect.y + ", width " + rect.width + ", height " + rect.height
            + "; orthographic size " + viewportCamera.orthographicSize);

        // 5. A tiled sprite.
        Console.WriteLine("UITiledSprite type: " + new GameObject().AddComponent<UITiledSprite>().type);
    }
}

/// <summary>
/// The game's reply handlers: each call is printed with its arguments, and news goes to the ticker.
/// </summary>
public class Handlers : DispatchProxy
{
    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        Console.WriteLine(targetMethod.Name + "(" + string.Join(", ", Array.ConvertAll(args, Describe)) + ")");
        // Only this call has a side effect. Its first argument is cast to the message array.
        if (targetMethod.Name == "PostNewsTickerMsg")
            NewsTickerManager.Instance.AddMsg((NewsTickerMsgWrap[])args[0]);
        return null;
    }

    static string Describe(object arg)
    {
        NewsTickerMsgWrap msg = arg as NewsTickerMsgWrap;
        if (msg != null)
            return "\"" + msg.content + "\" precedence " + msg.precedence + " for " + msg.time + "s";
        // Arrays are copied into object[] so Describe recurses on each element, whatever the
        // element type. A NewsTickerMsgWrap[] prints as a bracketed list of quoted messages.
        Array array = arg as Array;
        if (array != null)
        {
            object[] items = new object[array.Length];
            Array.Copy(array, items, array.Length);
            return "[" + string.Join(", ", Array.ConvertAll(items, Describe)) + "]";
        }
        // Anything else prints by Convert.ToString, which gives an empty string for null.
        return Convert.ToString(arg);
    }
}
