/*
 * Settable data holder for a case: name, comment and numeric id.
 */
using Veldezo;

namespace OCAdapter
{
    public class OCCase : ICase
    {
        public string Name { get; set; }

        public string Comment { get; set; }

        public int Id { get; set; }
    }
}
