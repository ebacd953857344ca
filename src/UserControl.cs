/*
 * Publishes itself through a static field and records the device's unique identifier when Awake
 * runs.
 */
using UnityEngine;

public class UserControl : MonoBehaviour {

    public static UserControl script;

    public string DeviceId;

    void Awake()
    {
        script = this;
        DeviceId = SystemInfo.deviceUniqueIdentifier;
    }
}
