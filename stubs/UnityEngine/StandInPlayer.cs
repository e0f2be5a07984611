// Stand-in for Unity: the player's host API (not Unity's): boot a scene, run frames, and play typed input commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class StandInPlayer
    {
        private static string projectRoot;
        private static readonly Stopwatch watch = Stopwatch.StartNew();
        private static double clock, lastFrame;
        internal static bool quitRequested;
        private static bool quitDone;
        private static readonly Dictionary<GameObject, PointerEventData> drags = new Dictionary<GameObject, PointerEventData>();

        public static string ProjectRoot { get { return projectRoot ?? (projectRoot = FindRoot()); } }
        public static bool FixedStep { get; set; }
        public static string DeviceId { get; set; }

        internal static double Now { get { return FixedStep ? clock : watch.Elapsed.TotalSeconds; } }

        private static string FindRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "Assets")))
                        return d.FullName;
            throw new DirectoryNotFoundException("No folder holding Assets/ above " + Directory.GetCurrentDirectory());
        }

        // Replaces every object, DontDestroyOnLoad ones too, by the scene's.
        public static void Boot(string sceneName)
        {
            foreach (Transform root in Engine.roots.ToArray())
                Engine.DestroyNow(root.gameObject);
            Engine.coroutines.Clear();
            Engine.pendingDestroy.Clear();
            SceneManager.pending.Clear();
            drags.Clear();
            quitRequested = quitDone = false;
            Screen.width = Application.Settings.GetProperty("width").GetInt32();
            Screen.height = Application.Settings.GetProperty("height").GetInt32();
            SceneManager.Load(sceneName);
        }

        public static void Frame()
        {
            // A targetFrameRate of zero or less paces frames at 30 per second here, whereas in
            // Unity -1 means the platform's default rate.
            double step = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
            double dt = step;
            if (FixedStep)
                clock += step;
            else
            {
                double wait = lastFrame + step - watch.Elapsed.TotalSeconds;
                if (wait > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                double now = watch.Elapsed.TotalSeconds;
                dt = now - lastFrame;
                lastFrame = now;
            }
            Engine.Frame((float)dt);
        }

        public static void Wait(float seconds)
        {
            double end = Now + seconds;
            if (!FixedStep)
                lastFrame = Math.Max(lastFrame, Now - 1.0 / 30);
            do
                Frame();
            while (Now < end - 1e-6 && !quitRequested);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            var lines = new System.Collections.Concurrent.BlockingCollection<string>();
            if (!FixedStep)
                new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
            while (!quitRequested)
            {
                output.Write("> ");
                output.Flush();
                string line = null;
                if (FixedStep)
                    line = input.ReadLine();
                else
                {
                    // Real time: frames keep running while the player types, as in Unity.
                    lastFrame = Math.Max(lastFrame, Now - 1.0 / 30);
                    while (!lines.TryTake(out line) && !lines.IsCompleted && !quitRequested)
                        Frame();
                }
                if (line == null)
                    break;
                output.Write(Command(line));
                output.Flush();
            }
            Quit();
        }

        private static void Quit()
        {
            if (quitDone)
                return;
            quitDone = quitRequested = true;
            Engine.Quit();
        }

        public static string Command(string line)
        {
            StringWriter o = new StringWriter();
            string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (a.Length > 0)
                    Run(a, line, o);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                o.WriteLine("error: bad arguments: " + line.Trim());
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            Engine.FlushDestroy();
            return o.ToString();
        }

        private static void Run(string[] a, string line, TextWriter o)
        {
            GameObject go;
            PointerEventData e;
            switch (a[0])
            {
                case "wait":
                    Wait(F(a[1]));
                    break;
                case "screen":
                    foreach (Transform root in Engine.roots.ToArray())
                        PrintCanvases(root, o);
                    break;
                case "world":
                    Camera cam = Camera.main;
                    foreach (GameObject g in Engine.LiveObjects())
                        if (g.activeInHierarchy && g.components.Any(c => c.GetType().GetInterfaces().Any(i => i.Name == "IView")))
                        {
                            Vector3 at = cam == null ? Vector3.zero : cam.WorldToScreenPoint(g.transform.position);
                            o.WriteLine((g.transform.parent == null ? "" : g.transform.parent.name + "/") + g.name + " (" + Format(g.transform.position) + ")"
                                + (cam == null ? "" : string.Format(CultureInfo.InvariantCulture, " screen ({0:0}, {1:0})", at.x, at.y)));
                        }
                    break;
                case "click":
                    if ((go = Target(a[1], o)) == null)
                        break;
                    e = Pointer(go);
                    Execute<IPointerDownHandler>(go, h => h.OnPointerDown(e));
                    Execute<IPointerUpHandler>(go, h => h.OnPointerUp(e));
                    Execute<IPointerClickHandler>(go, h => h.OnPointerClick(e));
                    break;
                case "type":
                    if ((go = Target(a[1], o)) == null)
                        break;
                    InputField field = go.GetComponent<InputField>();
                    if (field == null)
                    {
                        o.WriteLine("error: no input field on " + a[1]);
                        break;
                    }
                    string[] rest = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
                    field.text = rest.Length > 2 ? rest[2] : "";
                    field.onEndEdit.Invoke(field.text);
                    break;
                case "drag":
                    Vector2 offset = new Vector2(F(a[2]), F(a[3]));
                    if ((go = Target(a[1], o)) == null)
                        break;
                    bool begin = !drags.TryGetValue(go, out e);
                    if (begin)
                    {
                        drags[go] = e = Pointer(go);
                        Execute<IPointerDownHandler>(go, h => h.OnPointerDown(e));
                        e.pointerDrag = Handler<IDragHandler>(go);
                    }
                    e.position = new Vector2(e.pressPosition.x + offset.x, e.pressPosition.y + offset.y);
                    // Begin-drag goes out on the first drag command even with a zero offset,
                    // whereas Unity's EventSystem waits until the pointer has moved past its drag
                    // threshold.
                    if (begin)
                        Send<IBeginDragHandler>(e.pointerDrag, h => h.OnBeginDrag(e));
                    Send<IDragHandler>(e.pointerDrag, h => h.OnDrag(e));
                    break;
                case "release":
                    go = drags.Keys.FirstOrDefault(g => Matches(g, a[1]));
                    if (go == null)
                    {
                        o.WriteLine("error: not dragging " + a[1]);
                        break;
                    }
                    e = drags[go];
                    drags.Remove(go);
                    Execute<IPointerUpHandler>(go, h => h.OnPointerUp(e));
                    Send<IEndDragHandler>(e.pointerDrag, h => h.OnEndDrag(e));
                    break;
                case "touch":
                case "hold":
                    Vector3 pos = new Vector3(F(a[1]), F(a[2]), 0);
                    float seconds = a[0] == "hold" ? F(a[3]) : 0;
                    go = UIAt(pos);
                    e = go == null ? null : Pointer(go, pos);
                    Input.SetMouse(pos, true);
                    if (go != null)
                        Execute<IPointerDownHandler>(go, h => h.OnPointerDown(e));
                    if (seconds > 0)
                        Wait(seconds);
                    else
                        Frame();
                    Input.SetMouse(pos, false);
                    // Only pointer-up is sent, with no click, so a Button or Toggle under the
                    // point is not activated; Unity's EventSystem also clicks when press and
                    // release land on the same object.
                    if (go != null)
                        Execute<IPointerUpHandler>(go, h => h.OnPointerUp(e));
                    Frame();
                    break;
                case "quit":
                    Quit();
                    break;
                default:
                    o.WriteLine("error: unknown command " + a[0]);
                    break;
            }
        }

        private static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        private static string Format(Vector3 v) { return string.Format(CultureInfo.InvariantCulture, "{0:0.##}, {1:0.##}, {2:0.##}", v.x, v.y, v.z); }

        // The active object of that name, or path A/B; the last match in tree order, which is the one drawn on top.
        private static GameObject Target(string path, TextWriter o)
        {
            GameObject found = Engine.LiveObjects().LastOrDefault(g => g.activeInHierarchy && Matches(g, path));
            if (found == null)
                o.WriteLine("error: no active object " + path);
            return found;
        }

        private static bool Matches(GameObject g, string path)
        {
            Transform t = g.transform;
            string[] names = path.Split('/');
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != names[i])
                    return false;
            return true;
        }

        // The topmost active UI object whose rect holds the screen point and that has a pointer handler, as the EventSystem finds it.
        private static GameObject UIAt(Vector2 p)
        {
            // Any RectTransform with a pointer handler can be hit, with no Graphic or raycast
            // target needed, unlike Unity's GraphicRaycaster.
            return Engine.LiveObjects().LastOrDefault(g => g.activeInHierarchy && g.transform is RectTransform r
                && p.x >= r.position.x + r.rect.x && p.x < r.position.x + r.rect.x + r.rect.width
                && p.y >= r.position.y + r.rect.y && p.y < r.position.y + r.rect.y + r.rect.height
                && (Handler<IPointerDownHandler>(g) ?? Handler<IPointerUpHandler>(g)) != null);
        }

        // A UI object's screen point is taken as its world position, unless a point is given.
        private static PointerEventData Pointer(GameObject go, Vector2? point = null)
        {
            RaycastResult hit = new RaycastResult { gameObject = go };
            Vector2 at = point ?? (Vector2)go.transform.position;
            return new PointerEventData(EventSystem.current)
            {
                position = at, pressPosition = at, pointerCurrentRaycast = hit, pointerPressRaycast = hit, pointerEnter = go,
            };
        }

        private static GameObject Handler<T>(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Any())
                    return t.gameObject;
            return null;
        }

        private static IEnumerable<T> Handlers<T>(GameObject go)
        {
            return go.components.Where(c => !(c is Behaviour b) || b.isActiveAndEnabled).OfType<T>().ToArray();
        }

        private static void Execute<T>(GameObject go, Action<T> call) { Send(Handler<T>(go), call); }

        private static void Send<T>(GameObject go, Action<T> call)
        {
            if (go == null)
                return;
            foreach (T h in Handlers<T>(go))
            {
                try
                {
                    call(h);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
        }

        private static void PrintCanvases(Transform t, TextWriter o)
        {
            if (!t.gameObject.activeSelf)
                return;
            if (t.GetComponent<Canvas>() != null)
                PrintTree(t, "", o);
            else
                foreach (Transform child in t.m_Children.ToArray())
                    PrintCanvases(child, o);
        }

        private static void PrintTree(Transform t, string indent, TextWriter o)
        {
            if (!t.gameObject.activeSelf)
                return;
            o.Write(indent + t.name);
            foreach (Component c in t.gameObject.components)
            {
                switch (c)
                {
                    case Text text: o.Write(" \"" + text.text.Replace("\n", "\\n") + "\""); break;
                    case InputField field: o.Write(" input=\"" + field.text + "\""); break;
                    case Slider slider: o.Write(string.Format(CultureInfo.InvariantCulture, " slider={0:0.##}", slider.value)); break;
                    case Toggle toggle: o.Write(toggle.isOn ? " [x]" : " [ ]"); break;
                    case Button button: o.Write(button.interactable ? " [button]" : " [button disabled]"); break;
                    case Image image:
                        if (image.sprite != null)
                            o.Write(" sprite=" + image.sprite.name);
                        if (image.fillAmount != 1f)
                            o.Write(string.Format(CultureInfo.InvariantCulture, " fill={0:0.##}", image.fillAmount));
                        break;
                }
            }
            if (t.GetComponent<Selectable>() == null && Handlers<IPointerClickHandler>(t.gameObject).Any())
                o.Write(" [click]");
            if (t.GetComponent<EventTrigger>() == null && Handlers<IDragHandler>(t.gameObject).Any())
                o.Write(" [drag]");
            o.WriteLine();
            foreach (Transform child in t.m_Children.ToArray())
                PrintTree(child, indent + "  ", o);
        }
    }
}
