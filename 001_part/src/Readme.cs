using System;
using UnityEngine;

/// <summary>
/// Holds data only; a url left empty or null is simply stored as given.
/// </summary>
public class Readme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;

    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }

    public bool loadedLayout;
}
