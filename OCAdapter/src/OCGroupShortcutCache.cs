/*
 * Caches map shortcuts per user group ID. The first GetGroupShortCuts call for an ID asks the
 * server and stores the returned array, and later calls reuse it. Load empties the cache, so the
 * next lookups go back to the server.
 */
using System.Collections.Generic;
using OCAdapter.OCService;

namespace OCAdapter
{
    class OCGroupShortcutCache
    {
        internal void Load()
        {
            _groupShortCuts.Clear();
        }

        internal MapShortcutInfo[] GetGroupShortCuts(int groupID)
        {
            if (_groupShortCuts.ContainsKey(groupID))
                return _groupShortCuts[groupID];

            MapShortcutInfo[] shortcuts =
                OCAdapter._server.GetMapShortcutsByUserGroupID(groupID);
            _groupShortCuts.Add(groupID, shortcuts);
            return shortcuts;

        }

        private Dictionary<int,MapShortcutInfo[]> _groupShortCuts = 
            new Dictionary<int,MapShortcutInfo[]>();
    }
}
