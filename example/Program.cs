// The start: does the engine's part for the menu scene and no more. It builds the scene, calls
// Start, then takes one button a line from standard input (a public method of main), presses it,
// runs one second of frames and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // What a new player does not see at first.
    static readonly string[] gizli = { "Garage", "Options", "Market", "go_screen", "satin_al", "panel_uyari",
        "sosyall", "policy", "arena", "motor1", "motor2", "level1", "level2", "level3",
        "level_yazi1", "level_yazi2", "level_yazi3" };

    static readonly List<(string ad, GameObject nesne, Text yazi)> sahne = new List<(string, GameObject, Text)>();
    static MonoBehaviour[] davranislar;

    /// <summary>
    /// Builds the scene: one object for each object field of main, named after it, with the
    /// components that main looks up, and a main camera carrying reklamads. Then calls Start.
    /// </summary>
    public static main Kur()
    {
        sahne.Clear();
        main menu = new GameObject("menu").AddComponent<main>();
        foreach (FieldInfo alan in typeof(main).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (alan.FieldType == typeof(GameObject[]))
            {
                alan.SetValue(menu, Enumerable.Range(0, alan.Name == "motor" ? 3 : 4).Select(i => Nesne(alan.Name + i)).ToArray());
            }
            else if (alan.FieldType == typeof(GameObject))
            {
                alan.SetValue(menu, Nesne(alan.Name));
            }
            else if (alan.FieldType == typeof(Transform))
            {
                alan.SetValue(menu, Nesne(alan.Name).transform);
            }
        }

        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        davranislar = new MonoBehaviour[] { menu, Camera.main.gameObject.AddComponent<reklamads>() };
        Cagir("Start");
        return menu;
    }

    static GameObject Nesne(string ad)
    {
        GameObject nesne = new GameObject(ad);
        nesne.SetActive(!gizli.Contains(ad));
        Text yazi = null;
        switch (ad)
        {
            case "Money":
                yazi = nesne.AddComponent<Text>();
                break;
            case "Speed_buton": case "handling_buton": case "fren_buton": case "satin_al":
                GameObject etiket = new GameObject("Text");
                etiket.transform.SetParent(nesne.transform);
                yazi = etiket.AddComponent<Text>();
                break;
            case "Seskapa": case "SoundKapa": case "speed_bar": case "handling_bar": case "brake_bar":
                nesne.AddComponent<RectTransform>();
                break;
            case "hediye": case "market_arka":
                nesne.AddComponent<Image>();
                break;
            case "zemin":
                nesne.AddComponent<Rigidbody>();
                break;
        }
        sahne.Add((ad, nesne, yazi));
        return nesne;
    }

    static void Cagir(string yontem)
    {
        foreach (MonoBehaviour davranis in davranislar)
        {
            davranis.GetType().GetMethod(yontem, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(davranis, null);
        }
    }

    /// <summary>One second of frames: 60 calls of Update.</summary>
    public static void Kareler()
    {
        for (int kare = 0; kare < 60; kare++)
        {
            Cagir("Update");
        }
    }

    /// <summary>Presses the button of that name and runs one second of frames; false if there is no such button.</summary>
    public static bool Bas(string dugme)
    {
        MethodInfo yontem = typeof(main).GetMethod(dugme, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (yontem == null)
        {
            return false;
        }
        yontem.Invoke(davranislar[0], null);
        Kareler();
        return true;
    }

    static void Goster()
    {
        foreach ((string ad, GameObject nesne, Text yazi) in sahne.Where(s => s.nesne.activeSelf))
        {
            string satir = ad;
            if (yazi != null) satir += " \"" + yazi.text + "\"";
            if (nesne.GetComponent<RectTransform>() is RectTransform olcu) satir += " width " + olcu.sizeDelta.x.ToString("0.#");
            if (nesne.GetComponent<Image>() is Image resim) satir += " alpha " + (resim.color.a * 255).ToString("0");
            if (nesne.GetComponent<Rigidbody>() is Rigidbody govde) satir += " spin " + govde.angularVelocity;
            Console.WriteLine("  " + satir);
        }
    }

    static void Main()
    {
        Kur();
        Kareler();
        Goster();
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + satir);
            if (Bas(satir.Trim()))
            {
                Goster();
            }
            else
            {
                Console.WriteLine(satir + " is no button");
            }
        }
    }
}
