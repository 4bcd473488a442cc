/*
 * Grants everything: every view flag is true, GetPrivilege returns true for any name, and GroupID
 * is 0. Only UserID comes from the parent adapter. The setters ignore the values they are given.
 */
using System.Collections.Generic;
using Veldezo;
namespace CayugaAdapter
{
  internal  class CayugaUserRights : IUserRights
    {
        internal CayugaAdapter _parent;
        public bool CanLogOffClient
        {
            get
            {
                return true;
            }
            // The value is dropped, so the getter still returns true.
            set
            {
                
            }
        }

        public bool CanMinimizeClient
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool GetPrivilege(string sRight)
        {
            return true;
        }

        public int GroupID
        {
            get { return 0; }
        }

        /// <summary>
        /// Each read returns a new empty dictionary, so changes made to it are lost.
        /// </summary>
        public Dictionary<string, bool> Privileges
        {
            get { return new Dictionary<string, bool>(); }
        }

        public int UserID
        {
            get
            {
                return _parent.UserID;
            }
        }

        public bool ViewBrowse
        {
            get { return true;}
        }

        public bool ViewLive
        {
            get { return true; }
        }

        public bool ViewSetup
        {
            get { return true; }
        }
    }
}
