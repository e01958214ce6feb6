// Stand-in for the SharpJson library's SharpJson.JsonDecoder (a JSON reader, not rebuilt): the game only
// makes one and sets parseNumbersAsFloat; it decodes nothing with it.
namespace SharpJson
{
    public class JsonDecoder
    {
        /// <summary>
        /// Whether numbers would be read as float rather than int/long/double.
        /// </summary>
        public bool parseNumbersAsFloat;
    }
}
