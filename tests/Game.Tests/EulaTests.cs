/*
 * Steps the start-up through the host loop to check the EULA gate. While the Eula is unaccepted it
 * is shown and the text stays "Loading...". Accept stores acceptEula as 1, hides the EULA and lets
 * loading move on to "Loading UI".
 */
using TMPro;
using UnityEngine;
using Xunit;

public class EulaTests : TestHost
{
    [Fact]
    public void LoadingWaitsUntilTheEulaIsAccepted()
    {
        TitleScreen title = new GameObject("TitleScreen").AddComponent<TitleScreen>();
        TextMeshProUGUI text = new GameObject("Text").AddComponent<TextMeshProUGUI>();
        Set(title, "loadingText", text);
        GameObject eulaObject = new GameObject("Eula");
        eulaObject.SetActive(false);
        Eula eula = eulaObject.AddComponent<Eula>();
        GameObject initObject = new GameObject("Initializer");
        // Kept inactive until its eula field is set, so the component's start-up runs with the
        // field in place.
        initObject.SetActive(false);
        InitializerStart initializer = initObject.AddComponent<InitializerStart>();
        Set(initializer, "eula", eula);
        initObject.SetActive(true);

        HostLoop.RunFrames(10);

        Assert.True(eulaObject.activeSelf);
        Assert.Equal("Loading...", text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("acceptEula", 0));

        eula.Accept();
        HostLoop.RunFrames(3);

        Assert.Equal("Loading UI", text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("acceptEula", 0));
        Assert.False(eulaObject.activeSelf);
    }
}
