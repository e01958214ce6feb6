/*
 * Registers nothing on Start; CreateDebugger adds a "test" button with an empty action to the
 * Debugger singleton.
 */
using UnityEngine;
using UnityEngine.Events;

public class Initializer : MonoBehaviour
{
    private void Start()
    {
    }

    private void CreateDebugger()
    {
        Debugger instance = Debugger.Instance;

        instance.AddButton("test", () =>
        {
        });
    }
}
