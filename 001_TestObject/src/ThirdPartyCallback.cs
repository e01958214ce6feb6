/*
 * Callback handlers store a received player id in PlayerPrefs. For a non-empty check result that
 * differs from one fixed string, they set both mod-APK flags, and any non-empty result is saved.
 */
using PRIRONOR.ThirdParty;
using UnityEngine;

public class ThirdPartyCallback : MonoBehaviour
{
    private void OnOneSignalPlayerIdReceived(string playerId)
    {
        PlayerPrefs.SetString("OneSignalId", playerId);
        PlayerPrefs.Save();
    }

    private void OnModChecked(string result)
    {
        if (string.IsNullOrEmpty(result) == false)
        {
            if (result.Equals("lcWkh7dDDqzhpn6+e5qK2Rc/5PE=") == false)
            {
                ThirdParty.Instance.SetModAPKStat(true);
                Config.isModAPK = true;
            }

            PlayerPrefs.SetString("ill_apk", result);
            PlayerPrefs.Save();
        }
    }
}
