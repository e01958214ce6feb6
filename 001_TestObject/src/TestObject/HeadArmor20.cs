/*
 * Timed entry whose offset may be null and whose vertices list may hold null elements as well as
 * numbers.
 */
using System;
using System.Collections.Generic;
namespace TestObject
{
    public class HeadArmor20
    {
        public HeadArmor20() {}
        public double time { get; set; }
        public Nullable<int> offset { get; set; }
        public List<Nullable<double>> vertices { get; set; }
        public string curve { get; set; }
    }
}
