/// <summary>
/// Asks the server for the player's current stamina after anything that may have changed it
/// (battles, mail rewards, a new day) and shows the new value.
/// </summary>
public static class StaminaTimer
{
    public static void RefreshStamina()
    {
        NetworkRequest req = new NetworkRequest(RequestCode.GET_STAMINA_DELAY);
        req.OnSuccess += delegate (object res)
        {
            StaminaModel model = (StaminaModel)res;
            SessionManager.CurrentSession.GetUserModel().Stamina = model.Stamina;
            UiManager.instance.SetStamina();
        };
        NetworkManager.Instance.SendRequest(req);
    }
}
