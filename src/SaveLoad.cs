/*
 * Writes the diamond count as text to save.dat, so GameControl.script must already be set.
 */
using System.IO;
using UnityEngine;

public static class SaveLoad {

    public static void Save()
    {
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "save.dat"), GameControl.script.Diamonds.ToString());
    }
}
