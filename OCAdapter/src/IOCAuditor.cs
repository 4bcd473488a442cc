/*
 * Auditor contract: started with an adapter, receives log strings, then stopped.
 */
using System;
using System.ServiceModel;

using OCAdapter.OCService;

namespace OCAdapter
{
    interface IOCAuditor : IOCAuditor2
    {
        void Start(OCAdapter adapter);
        void Log(String logstring);
        void Stop();
    }
}
