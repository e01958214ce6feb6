/*
 * Pairs a list of timed color entries with timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Tail38
    {
        public Tail38() {}
        public List<Color141> color { get; set; }
        public List<Attachment140> attachment { get; set; }
    }
}
