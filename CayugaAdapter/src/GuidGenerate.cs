/*
 * Gets new IDs from InstallationManager for the installation in _InstallationId and returns them
 * as strings.
 */
using System;
using SeeTec.BusinessLogic;
using SeeTec.Base;

namespace CayugaAdapter
{
    public class GuidGenerate
    {
        /// <summary>
        /// Set by CayugaLayoutGroup.Discover before any ID is requested.
        /// </summary>
        public static Guid _InstallationId;
        public static string GetGuid()
        {
            return Convert.ToString(InstallationManager.GetNextId(_InstallationId));
        }
    }
}
