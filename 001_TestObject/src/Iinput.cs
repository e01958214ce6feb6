/*
 * Lets a class supply a coroutine that handles a back input, given a condition flag.
 */
using System.Collections;

public interface Iinput
{
    IEnumerator inputBack(bool condition);
}
