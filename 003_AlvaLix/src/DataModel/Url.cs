/*
 * Pairs a path string with a list of method strings.
 */
using System.Collections.Generic;

namespace AlvaLix.DataModel
{
    public class Url
    {
        public string path { get; set; }
        public List<string> methods { get; set; }
    }
}
