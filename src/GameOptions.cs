/*
 * Global settings: audio volume, a low-detail flag and a language code.
 */
using UnityEngine;

public static class GameOptions
{
    public static float volume = 1f;
    public static bool lower;
    public static string language = "EN";
        
}
