/*
 * Writes analytics events to the log as the id followed by comma-joined parameters, for example
 * event 3 with a and b gives "3: a, b".
 */
using UnityEngine;

public class LogAnalyticsControl : MonoBehaviour {

    public static LogAnalyticsControl script;

    void Awake()
    {
        script = this;
    }

    public void LogEvent(int eventId, string[] parameters)
    {
        Debug.Log("Analytics event " + eventId + ": " + string.Join(", ", parameters));
    }
}
