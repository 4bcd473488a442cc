/*
 * A flat, COM-visible camera group whose name and devices are filled in by same-assembly code;
 * Groups always yields a fresh empty list.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OCAdapter
{
    [ComVisible(true)]
    public class OCCameraGroup : Veldezo.ICameraGroup
    {
        internal string _name;
        public string Name { get { return _name; } }

        public IEnumerable<Veldezo.ICameraGroup> Groups { get { return new List<Veldezo.ICameraGroup>(); } }

        internal List<Veldezo.IDevice> _devices = new List<Veldezo.IDevice>();
        public IEnumerable<Veldezo.IDevice> Devices { get { return _devices; } }
    }
}
