/*
 * Passes text straight to Unity's Debug.Log through one static method.
 */
using UnityEngine;

public class Logger {
    public Logger () {}

    public static void Log (string text) {
        Debug.Log(text);
    }
}
