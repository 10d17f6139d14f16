using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: does Unity's part. It builds the scene, runs the frames, and reads commands from
/// standard input, one a line: "Type.Method args", "Type.field [value]", "wait S", "scroll D", "show".
/// The argument "android" makes the platform Android.
/// </summary>
public static class Program
{
    public const float Frame = 1f / 30;

    public static void Main(string[] args)
    {
        Scene.Build();
        if (Array.IndexOf(args, "android") >= 0) Application.platform = RuntimePlatform.Android;
        Frames.Step(Frame);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Run(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    /// <summary>
    /// Runs one command; a call or a field's change is followed by one frame, as a click is.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                for (float left = Number(words[1]); left > Frame / 2; left -= Frame) Frames.Step(Frame);
                return;
            case "scroll":
                Input.SetAxis("Mouse ScrollWheel", Number(words[1]));
                Frames.Step(Frame);
                Input.SetAxis("Mouse ScrollWheel", 0);
                return;
            case "show":
                Show();
                return;
        }
        string[] names = words[0].Split('.');
        Type type = typeof(gameManager).Assembly.GetType(names[0]) ?? throw new ArgumentException("no type " + names[0]);
        object target = UnityEngine.Object.FindObjectOfType(type, true);
        MethodInfo method = type.GetMethod(names[1]);
        if (method != null)
        {
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < values.Length; i++) values[i] = Value(words[i + 1], parameters[i].ParameterType);
            object result = method.Invoke(target, values);
            if (method.ReturnType != typeof(void)) Console.WriteLine(result);
        }
        else
        {
            FieldInfo field = type.GetField(names[1]) ?? throw new ArgumentException("no member " + words[0]);
            if (words.Length == 1)
            {
                Console.WriteLine(field.GetValue(target));
                return;
            }
            field.SetValue(target, Value(words[1], field.FieldType));
        }
        Frames.Step(Frame);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static object Value(string word, Type type) => Convert.ChangeType(word, type, CultureInfo.InvariantCulture);

    // A line for each object that is active with its parents and not a hidden image or text.
    static void Show()
    {
        foreach (GameObject shown in Frames.Objects)
        {
            if (!shown.activeInHierarchy) continue;
            Graphic graphic = shown.GetComponent<Graphic>();
            if (graphic != null && !graphic.enabled) continue;
            string path = shown.name;
            for (Transform parent = shown.transform.parent; parent != null; parent = parent.parent) path = parent.gameObject.name + "/" + path;
            string content = graphic is Image image ? image.sprite?.name : (graphic as Text)?.text;
            Console.WriteLine(string.IsNullOrEmpty(content) ? path : path + ": " + content);
        }
    }
}
