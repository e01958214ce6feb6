/*
 * Rotate entries take fractional time and angle with no curve; translate and scale stay integer.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Head7
    {
        public Head7() {}
        public List<Rotate186> rotate { get; set; }
        public List<Translate187> translate { get; set; }
        public List<Scale186> scale { get; set; }
    }
}
