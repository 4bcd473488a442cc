/*
 * Builds a fixed set of fourteen yes/no privileges for one user by finding that user's record in a
 * list of groups and merging each per-user setting with the matching group setting. The
 * constructor searches the groups and falls back to an empty user record if the user is not found.
 * It then calls BuildPrivileges, which fills an ordered array of PrivilegeValue objects and a
 * name-to-bool dictionary holding the same values. Nothing here rebuilds them later, so lookups
 * see the state from construction. A few properties read or write the user record directly
 * instead.
 */
using Veldezo;
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace OCAdapter
{
    /// <summary>
    /// Provides user privileges for a single user context privileges.
    /// </summary>
    internal class OCUserRights : IUserRights, IUserRights2, IUserRights3
    {
        /// <summary>
        /// Per-privilege codes read by Unmask: 1 grants, 2 defers to the group's code, and any
        /// other user code denies.
        /// </summary>
        private const int PrivilegeAllow = 1;
        private const int PrivilegeFromGroup = 2;

        /// <summary>
        /// Filled once by BuildPrivileges and returned as-is by GetPrivilegeValues, so every caller
        /// shares this same array instance.
        /// </summary>
        private PrivilegeValue[] _privileges;
        private int _userID;
        private int _groupID;
        private string _userGroupName;
        private bool _isAdminUser;
        private OCService.UserInfo _userInfo;
        /// <summary>
        /// Keyed by privilege name alone, without category, and kept in step with _privileges when
        /// it is built.
        /// </summary>
        private Dictionary<string, bool> _userPrivilegeValues = new Dictionary<string,bool>();

        /// <summary>
        /// Constructor, loads user rights for user or group id.
        /// </summary>
        /// <param name="userID">user ID</param>
        /// <param name="groupID">group ID</param>
        public OCUserRights(int userID, int groupID, OCService.UserGroupInfo[] info)
        {
            _userID = userID;
            _groupID = groupID;
            _userInfo = null;

            // Every group whose ID matches is searched until the user is found, so _userGroupName
            // ends as the last matching group's name even when no group holds the user. A null
            // info or a null Users list makes foreach throw.
            foreach (OCService.UserGroupInfo uinfo in info)
            {
                if (uinfo.ID == _groupID)
                {
                    _userGroupName = uinfo.Name;
                    foreach (OCService.UserInfo usrInfo in uinfo.Users)
                    {
                        if (usrInfo.UserID == _userID)
                        {
                            _userInfo = usrInfo;
                            break;
                        }
                    }

                    // Stops the outer loop as soon as the user is found, so a later group with the
                    // same ID cannot replace the match.
                    if (_userInfo != null)
                        break;
                }
            }

            // A user that the groups do not hold gets none of the privileges.
            if (_userInfo == null)
                _userInfo = new OCService.UserInfo() { UserID = userID, UserGroupID = groupID, Privileges = new OCService.UserPrivilegeMaskInfo(), GroupPrivileges = new OCService.UserPrivilegeMaskInfo() };

            BuildPrivileges();
        }

        /// <summary>
        /// Example: a user code of 2 with a group code of 1 gives true, and 2 with 0 gives false. A
        /// user code of 1 gives true whatever the group holds.
        /// </summary>
        private bool Unmask(int userVal, int groupVal)
        {
            if (userVal == PrivilegeFromGroup) // group privilege
                return groupVal == PrivilegeAllow;
            else
                return userVal == PrivilegeAllow;
        }

        private void BuildPrivileges()
        {
            // We have to merge the group privilege and the user privileges.
            // Create bool privilege values from the group privilege or the user privileges if they have been set.

            BoolPrivilegeValue clientsetup = null;
            BoolPrivilegeValue clientminimize = null;
            BoolPrivilegeValue clientshutdown = null;
            BoolPrivilegeValue clienteventfilter = null;
            BoolPrivilegeValue donutchangefeed = null;
            BoolPrivilegeValue donutclear = null;
            BoolPrivilegeValue donutcopy = null;
            BoolPrivilegeValue donutpushvideo = null;
            BoolPrivilegeValue bookview = null;
            BoolPrivilegeValue bookcreate = null;
            BoolPrivilegeValue bookdelete = null;
            BoolPrivilegeValue exportframe = null;
            BoolPrivilegeValue exportvideo = null;
            BoolPrivilegeValue clientstream = null;

            // GroupPrivileges is read without a null check, so it must be non-null whenever
            // Privileges is. The fallback record from the constructor sets both.
            if (null != _userInfo.Privileges)
            {
                clientsetup = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowEnterClientSetup", Value = Unmask(_userInfo.Privileges.AllowEnterClientSetup, _userInfo.GroupPrivileges.AllowEnterClientSetup) };
                clientminimize = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowMinimizeClient", Value = Unmask(_userInfo.Privileges.AllowMinimizeClient, _userInfo.GroupPrivileges.AllowMinimizeClient) };
                clientshutdown = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowShutDownClient", Value = Unmask(_userInfo.Privileges.AllowShutDownClient, _userInfo.GroupPrivileges.AllowShutDownClient) };
                clienteventfilter = new BoolPrivilegeValue() { Category = "Client", Privilege = "CanEventFilter", Value = Unmask(_userInfo.Privileges.CanEventFilter, _userInfo.GroupPrivileges.CanEventFilter) };
                donutchangefeed = new BoolPrivilegeValue() { Category = "Donut", Privilege = "ChangeFeedInPane", Value = Unmask(_userInfo.Privileges.ChangeFeedInPane, _userInfo.GroupPrivileges.ChangeFeedInPane) };
                donutclear = new BoolPrivilegeValue() { Category = "Donut", Privilege = "ClearVideoPane", Value = Unmask(_userInfo.Privileges.ClearVideoPane, _userInfo.GroupPrivileges.ClearVideoPane) };
                donutcopy = new BoolPrivilegeValue() { Category = "Donut", Privilege = "CopyToClipBoard", Value = Unmask(_userInfo.Privileges.CopyToClipBoard, _userInfo.GroupPrivileges.CopyToClipBoard) };
                donutpushvideo = new BoolPrivilegeValue() { Category = "Donut", Privilege = "PushVideo", Value = Unmask(_userInfo.Privileges.PushVideo, _userInfo.GroupPrivileges.PushVideo) };
                bookview = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "ViewBookmarks", Value = Unmask(_userInfo.Privileges.ViewBookmarks, _userInfo.GroupPrivileges.ViewBookmarks) };
                bookcreate = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "CreateBookmarks", Value = Unmask(_userInfo.Privileges.CreateBookmarks, _userInfo.GroupPrivileges.CreateBookmarks) };
                bookdelete = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "DeleteBookmarks", Value = Unmask(_userInfo.Privileges.DeleteBookmarks, _userInfo.GroupPrivileges.DeleteBookmarks) };
                exportframe = new BoolPrivilegeValue() { Category = "Exporting", Privilege = "AllowExportFrames", Value = Unmask(_userInfo.Privileges.AllowExportFrames, _userInfo.GroupPrivileges.AllowExportFrames) };
                exportvideo = new BoolPrivilegeValue() { Category = "Exporting", Privilege = "AllowExportVideo", Value = Unmask(_userInfo.Privileges.AllowExportVideo, _userInfo.GroupPrivileges.AllowExportVideo) };
                clientstream = new BoolPrivilegeValue() { Category = "Client", Privilege = "CanChangeStream", Value = Unmask(_userInfo.Privileges.CanChangeStream, _userInfo.GroupPrivileges.CanChangeStream) };

            }
            else
            {
                // Without a mask, the three client privileges come from the user's plain flags,
                // event filtering is denied, and every other privilege is granted.
                clientsetup = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowEnterClientSetup", Value = _userInfo.UserCanUseClientSetup };
                clientminimize = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowMinimizeClient", Value = _userInfo.UserCanMinimize };
                clientshutdown = new BoolPrivilegeValue() { Category = "Client", Privilege = "AllowShutDownClient", Value = _userInfo.UserCanLogoff };
                clienteventfilter = new BoolPrivilegeValue() { Category = "Client", Privilege = "CanEventFilter", Value = false };
                donutchangefeed = new BoolPrivilegeValue() { Category = "Donut", Privilege = "ChangeFeedInPane", Value = true };
                donutclear = new BoolPrivilegeValue() { Category = "Donut", Privilege = "ClearVideoPane", Value = true };
                donutcopy = new BoolPrivilegeValue() { Category = "Donut", Privilege = "CopyToClipBoard", Value = true };
                donutpushvideo = new BoolPrivilegeValue() { Category = "Donut", Privilege = "PushVideo", Value = true };
                bookview = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "ViewBookmarks", Value = true };
                bookcreate = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "CreateBookmarks", Value = true };
                bookdelete = new BoolPrivilegeValue() { Category = "Bookmarks", Privilege = "DeleteBookmarks", Value = true };
                exportframe = new BoolPrivilegeValue() { Category = "Exporting", Privilege = "AllowExportFrames", Value = true };
                exportvideo = new BoolPrivilegeValue() { Category = "Exporting", Privilege = "AllowExportVideo", Value = true };
                clientstream = new BoolPrivilegeValue() { Category = "Client", Privilege = "CanChangeStream", Value = true };
            }
            // The order of these adds fixes the order of the array that GetPrivilegeValues
            // returns.
            List<PrivilegeValue> list = new List<PrivilegeValue>();
            list.Add(clientsetup);
            list.Add(clientminimize);
            list.Add(clientshutdown);
            list.Add(clienteventfilter);
            list.Add(donutchangefeed);
            list.Add(donutclear);
            list.Add(donutcopy);
            list.Add(donutpushvideo);
            list.Add(bookview);
            list.Add(bookcreate);
            list.Add(bookdelete);
            list.Add(exportframe);
            list.Add(exportvideo);
            list.Add(clientstream);
            _privileges = list.ToArray();
            // The cast holds because every element added above is a BoolPrivilegeValue. The names
            // are distinct, so no entry overwrites another.
            foreach (BoolPrivilegeValue priv in list)
                _userPrivilegeValues[priv.Privilege] = priv.Value;
        }

        /// <summary>
        /// Returns the live dictionary, so changes a caller makes are seen by GetPrivilege.
        /// </summary>
        public Dictionary<string, bool> Privileges
        {
            get { return _userPrivilegeValues; }
        }


        #region IUserRights Members
        /// <summary>
        /// A name that is not in the dictionary returns true, not false. A null name makes
        /// ContainsKey throw; the catch only traces it, so the result is still true.
        /// </summary>
        public bool GetPrivilege(string sPrivilege)
        {
            bool lbRetVal = true;

            try
            {
                if (_userPrivilegeValues.ContainsKey(sPrivilege))
                    lbRetVal = _userPrivilegeValues[sPrivilege];
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception: " + e.Message);
            }

            return lbRetVal;
        }

        public int UserID
        {
            get { return _userID; }
        }

        public int GroupID
        {
            get { return _groupID; }
        }

        /// <summary>
        /// Reads and writes the user record directly. Setting it does not change the
        /// AllowMinimizeClient value already built, so the two can disagree afterward.
        /// </summary>
        public bool CanMinimizeClient
        {
            get
            {
                return _userInfo.UserCanMinimize;
            }
            set
            {
                _userInfo.UserCanMinimize = value;
            }
        }

        /// <summary>
        /// Like CanMinimizeClient, this changes only the record. The built AllowShutDownClient
        /// value, which also came from UserCanLogoff in the no-mask case, stays as it was.
        /// </summary>
        public bool CanLogOffClient
        {
            get
            {
                return _userInfo.UserCanLogoff;
            }
            set
            {
                _userInfo.UserCanLogoff = value;
            }
        }

        /// <summary>
        /// Always false, whatever AllowEnterClientSetup was built as.
        /// </summary>
        public bool ViewSetup
        {
            get { return false; }
        }

        /// <summary>
        /// Browse mode is not among the built privileges. It is worked out again from the masks on
        /// every read, and is granted when the user has no mask.
        /// </summary>
        public bool ViewBrowse
        {
            get
            {
                if (null == _userInfo.Privileges)
                    return true;
                else
                    return Unmask(_userInfo.Privileges.AllowEnterBrowseMode, _userInfo.GroupPrivileges.AllowEnterBrowseMode);
            }
        }

        public bool ViewLive
        {
            get { return true; }
        }

        public PrivilegeValue[] GetPrivilegeValues()
        {
            return _privileges;
        }

        /// <summary>
        /// Linear search that must match both category and name. It uses string.CompareTo, a
        /// culture-aware comparison, unlike the dictionary's default ordinal lookup. A null
        /// argument simply matches nothing. Example: ("Donut", "PushVideo", false) returns the
        /// built value, while an unknown pair returns defaultValue.
        /// </summary>
        public bool GetBoolPrivilegeValue(string Category, string Privilege, bool defaultValue)
        {
            foreach (PrivilegeValue priv in _privileges)
            {
                if (priv is BoolPrivilegeValue)
                {
                    BoolPrivilegeValue bpriv = priv as BoolPrivilegeValue;
                    if (bpriv.Category.CompareTo(Category) == 0 && bpriv.Privilege.CompareTo(Privilege) == 0)
                        return bpriv.Value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Null when no group in the constructor's list had a matching ID.
        /// </summary>
        public string UserGroupName { get { return _userGroupName; } }

        /// <summary>
        /// Starts false and is changed only through this setter. It plays no part in any privilege
        /// computed here.
        /// </summary>
        public bool IsAdminUser { get { return _isAdminUser; } set { _isAdminUser = value; } }
        #endregion
    }
}
