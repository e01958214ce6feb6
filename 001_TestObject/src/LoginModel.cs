/*
 * Serializable plain holder whose four public fields are written and read directly by the
 * serializer.
 */
using System;

[Serializable]
public class LoginModel
{
    public string uniqueId;
    public string token;
    public int g;
    public int v;
}
