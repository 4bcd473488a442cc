/*
 * Settable data holder pairing a classification name with its id.
 */
using Veldezo;

namespace OCAdapter
{
    public class OCClassification : IClassification
    {
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
