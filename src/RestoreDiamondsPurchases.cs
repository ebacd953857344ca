/*
 * Asks a server whether diamonds are owed to this device and credits them. Request starts one web
 * request keyed by the device id and keeps it in a static field. Update polls that request each
 * frame until it finishes. A transport error schedules a retry after 60 seconds, while a numeric
 * reply other than "0" adds that many diamonds, saves and logs an analytics event. Clearing the
 * field afterwards lets a later Request run.
 */
using UnityEngine;

public class RestoreDiamondsPurchases : MonoBehaviour {

    const string CHECK_RESTORE_SERVER_URL = "https://sync.game-server.example/api/check_restore.php";
    const string DEBUG_CHECK_RESTORE_SERVER_URL = "https://sync.game-server.example/api/check_restore.php";

    public static RestoreDiamondsPurchases script;

    /// <summary>
    /// Shared by all instances; while non-null, a request is pending or its result is not yet
    /// handled.
    /// </summary>
    static WWW w;
    int DiamondCount;

    void Awake()
    {
        script = this;
    }

    public void Request()
    {
        Debug.Log("Initializing diamonds restore request..");
        // Calls made while a request is outstanding are ignored rather than queued.
        if (w != null)
            return;

        try
        {
            // Attempt to get the diamond restore request from the server
            string url = GameControl.DEBUG_MODE ? DEBUG_CHECK_RESTORE_SERVER_URL : CHECK_RESTORE_SERVER_URL;
            w = new WWW(url + "?did=" + UserControl.script.DeviceId);
        }
        catch (System.Exception e)
        {
            Debug.Log("Exception err:" + e);
        }
    }
    void Update()
    {
        // If the restore request has been completed
        // check what the outcome was
        if (w != null && w.isDone)
        {
            if (w.error != null && w.error != string.Empty)
            {
                // The retry fires after the field is cleared below, so it is not blocked by the
                // guard in Request.
                Debug.Log("ERROR: " + w.error);
                // something went wrong
                Invoke("Request", 60f);

            }
            else if (w.text != string.Empty)
            {
                try
                {
                    // great! our diamond restore will be sent back
                    string Response = w.text;
                    if (Response == "0")
                    {
                        Debug.Log("no diamond purchases to restore");
                    }
                    else
                    {
                        // A reply such as "5" credits five diamonds; non-numeric text throws and
                        // is caught below without a retry.
                        DiamondCount = int.Parse(Response);
                        Debug.Log("Restoring " + DiamondCount + " diamonds..");

                        // Add the purchased amount of diamonds
                        GameControl.script.AddDiamonds(DiamondCount);
                        SaveLoad.Save();

                        // Log this event in analytics
                        LogAnalyticsControl.script.LogEvent(32, new string[1] { DiamondCount.ToString() });
                    }
                }
                catch (System.Exception e)
                {
                    Debug.Log("Failed to request diamonds from server: " + e);
                    // The early return skips the reset at the end, so the request is cleared here
                    // instead.
                    w = null;
                    return;
                }

            }

            // Reached for errors, "0" and empty replies alike, so every finished request frees the
            // slot.
            w = null;

        }
    }
}
