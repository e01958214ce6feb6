/*
 * Pairs two timed lists for one slot: color entries (Color21) and attachment-name entries
 * (Attachment21).
 */
using System.Collections.Generic;

namespace TestObject
{
    public class ArmorBackLegL4
    {
        public List<Color21> color { get; set; }
        public List<Attachment21> attachment { get; set; }
    }
}
