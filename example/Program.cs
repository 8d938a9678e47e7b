// Plays Unity's part for the scripts in src/: builds the scene, runs frames, and turns the lines
// typed on standard input into inspector edits, button clicks and panel open / close.
using System;
using System.Reflection;
using UnityEngine;

static class Program
{
    static GameObject[] scene;

    static void Main()
    {
        Engine.SceneBuilder = BuildScene;
        BuildScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                Engine.RunFrame();
            }
            else if (words[0] == "open" || words[0] == "close")
            {
                Engine.RunFrame();
                scene[2].SetActive(words[0] == "open");
            }
            else
            {
                Apply(line, words);
            }
        }
        Engine.RunFrame();
    }

    /// <summary>
    /// Every scene index gets the same scene. "Ads" is the name that AdsInit registers as the
    /// AppLovin listener.
    /// </summary>
    static void BuildScene(int index)
    {
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<S_AdsSetting>();
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<S_AdsOnClick>();
        canvas.AddComponent<S_CustomeUI>();
        canvas.AddComponent<S_AdmobNativeAds>();
        GameObject panel = new GameObject("Panel");
        panel.SetActive(false);
        panel.AddComponent<S_AdsOnEnable>();
        panel.AddComponent<S_AdsOnDisable>();
        scene = new[] { ads, canvas, panel };
    }

    /// <summary>
    /// COMPONENT FIELD [VALUE] sets a field as the inspector does; COMPONENT METHOD [ARG] runs a
    /// frame, then calls the public method as a button's click does.
    /// </summary>
    static void Apply(string line, string[] words)
    {
        Component component = null;
        foreach (GameObject go in scene)
        {
            component = component ?? go.GetComponent(words[0]);
        }
        string member = words.Length > 1 ? words[1] : string.Empty;
        string value = words.Length > 2 ? words[2] : string.Empty;
        FieldInfo field = component?.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        MethodInfo method = component?.GetType().GetMethod(member);
        if (field != null)
        {
            field.SetValue(component, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : value);
        }
        else if (method != null)
        {
            Engine.RunFrame();
            ParameterInfo[] parameters = method.GetParameters();
            method.Invoke(component, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) });
        }
        else
        {
            Console.WriteLine("Unknown: " + line);
        }
    }
}
