/*
 * Exposes the name of a server case record, read from the wrapped CaseInfo on every call.
 */
using OCAdapter.OCService;
using System;

namespace OCAdapter
{
    public class OCBookmarkCase
    {
        private CaseInfo _case;

        public OCBookmarkCase(CaseInfo ci)
        {
            _case = ci;
        }

        public String Name
        {
            get
            {
                return _case.CaseName;
            }
        }
    }
}
