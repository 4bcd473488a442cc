/*
 * Mirrors a server-side tree of view groups as a client tree of layout groups, each holding child
 * groups and layouts keyed by a per-instance GUID string. The constructor builds the subtree
 * recursively from a ViewGroupInfo; with null it builds a root holding every group the server
 * returns. Most add, rename, share and delete operations call the server and then patch both the
 * cached ViewGroupInfo arrays and the dictionaries, so the two stay in step. Mirror groups take
 * their source group's dictionaries, either when shared or later through WireSharedGroups, and
 * RemoveSharedGroupLink walks the tree to delete mirrors of a group's content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldezo;
using OCAdapter.OCService;
using OcularisSharedTools;
using System.Diagnostics;

namespace OCAdapter
{
    /// <summary>
    /// Dictionary keys come from GetID, a GUID made at construction, so they differ on every load;
    /// server IDs live in ID and in the ViewGroupInfo.
    /// </summary>
    [Serializable]
    public class OCLayoutGroup 
        : ILayoutGroup, ILayoutGroup2
    {
        /// <summary>
        /// Integer codes compared against ViewGroupInfo.ViewGroupType. A type code with no member
        /// here matches none of the checks, so CanChangeName, CanAddGroup and CanAddLayout all
        /// return false for it.
        /// </summary>
        private enum ViewGroupTypes
        {
            Normal=0,
            Root=1,
            UserGroup=2,
            UserGroupRoot = 3,
            SharedRoot = 5,
            SharedGroup = 6,
            SharedGroupMirror = 7,
        }

        /// <summary>
        /// Server ID of the group, copied from the info in the constructor and set again after
        /// AddViewGroup in AddGroup and ShareLayoutGroup. It stays 0 for the root built from null.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Null for the root built without info, and for a child after DeleteChildGroup clears it.
        /// Most members read it without a null check.
        /// </summary>
        private ViewGroupInfo _vgInfo;
        private Dictionary<string, OCLayoutGroup> _childGroups = 
            new Dictionary<string, OCLayoutGroup>();
        private Dictionary<string, OCLayout> _childLayouts = 
            new Dictionary<string, OCLayout>();

        /// <summary>
        /// When true, CanDeleteChildGroup returns false for any child.
        /// </summary>
        internal bool _isRoot = false;
        /// <summary>
        /// A fresh GUID per instance, returned by GetID and used as this group's key in its
        /// parent's dictionary. It is not kept across a reload.
        /// </summary>
        private string _tempGuid;

        // properties
        public Dictionary<string, OCLayoutGroup> ChildGroupsDictionary
        {
            get { return _childGroups; }
            set { _childGroups = value; }
        }

        public OCLayoutGroup(ViewGroupInfo vgInfo)
        {
            _tempGuid = Guid.NewGuid().ToString();

            _vgInfo = vgInfo;
            if (_vgInfo != null)
                ID = _vgInfo.ID;

            // With no info, this is the root. It gets one child per group from the server's
            // GetViewGroups and no layouts, and it returns before ReloadViewGroup, which would
            // dereference the null info.
            if (vgInfo == null)
            {
                foreach (ViewGroupInfo vg in OCAdapter._server.GetViewGroups())
                {
                    OCLayoutGroup newLG = new OCLayoutGroup(vg);
                    _childGroups.Add(newLG.GetID(), newLG);
                }
                return;
            }

            // Each child constructor does the same, so the whole subtree described by the info is
            // built here, depth first.
            ReloadViewGroup();
        }

        private void ReloadViewGroup()
        {
            LoadChildGroups();
            LoadChildLayouts();
        }

        private void LoadChildLayouts()
        {
            // remove the old layouts
            if (_childLayouts != null)
            {
                foreach (var child in _childLayouts.Values)
                {
                    // Each old layout is removed through OCLayout.RemoveLayout by its server view
                    // ID before the dictionary is cleared.
                    OCLayout.RemoveLayout(child.GetLayoutID());
                }

                if (_childLayouts.Count > 0)
                {
                    _childLayouts.Clear();
                }
            }


            // With no views, the dictionary is left empty.
            if (_vgInfo.Views == null)
                return;

            foreach (ViewInfo viewInfo in _vgInfo.Views)
            {
                // The first argument is null here, where ShareLayout passes the source layout.
                OCLayout newLayout = new OCLayout(null, viewInfo, this);
                _childLayouts.Add(newLayout.GetID(), newLayout);
            }
        }

        private void LoadChildGroups()
        {
            // Old child groups are dropped without any server call. Each info in ViewGroups then
            // becomes a new child that loads its own subtree.
            if (_childGroups.Count > 0)
            {
                _childGroups.Clear();
            }

            if (_vgInfo.ViewGroups != null)
            {
                foreach (ViewGroupInfo vg in _vgInfo.ViewGroups)
                {
                    OCLayoutGroup newOCLayoutGroup = new OCLayoutGroup(vg);
                    _childGroups.Add(newOCLayoutGroup.GetID(), newOCLayoutGroup);
                }
            }
        }

        #region string/label

        public override string ToString()
        {
            // The root has no info, so it shows the translated word Root.
            return _vgInfo == null ? Translator.Lookup("Root") : _vgInfo.Name;
        }

        #endregion

        /// <summary>
        /// Linear search by server view ID over direct child layouts only. It returns null when
        /// nothing matches and does not look into child groups.
        /// </summary>
        internal OCLayout FindChildLayoutByServerID(int viewID)
        {
            foreach (OCLayout ocl in _childLayouts.Values)
            {
                if (ocl.GetLayoutID() == viewID)
                    return ocl;
            }

            return null;
        }

        #region ILayoutGroup2
        public string Label
        {
            get { return GetDisplayName(); }
            // The setter discards its value; renames go through SetDisplayName, which also updates
            // the server.
            set { }
        }
        public IEnumerable<ILayoutGroup> ChildGroups()
        {
            // Cast returns a lazy view over the live dictionary, so changing the dictionary while
            // enumerating this sequence throws.
            return _childGroups.Values.Cast<ILayoutGroup>();
        }

        public IEnumerable<Layout> Layouts()
        {
            return _childLayouts.Values.Cast<Layout>();
        }
        #endregion

        public ViewGroupInfo GetViewGroupInfo()
        {
            return _vgInfo;
        }

        public string GetID()
        {
            return _tempGuid;
        }


        public string GetDisplayName()
        {
            return _vgInfo == null ? Translator.Lookup("Root") : _vgInfo.Name;
        }

        public int GetUserGroupID()
        {
            return _vgInfo.UserGroupID;
        }

        public bool CanChangeName()
        {
            return _vgInfo.ViewGroupType == (int)ViewGroupTypes.Normal ||
                _vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedGroup;
        }

        /// <summary>
        /// The local name changes before the server call, so a failing UpdateViewGroup returns
        /// false but leaves the new name in the cached info.
        /// </summary>
        public bool SetDisplayName(string name)
        {
            try
            {
                _vgInfo.Name = name;
                OCAdapter._server.UpdateViewGroup(_vgInfo);
                FireChanged();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsReadOnly()
        {
            return false;
        }

        /// <summary>
        /// Adding groups is refused under UserGroupRoot and SharedGroupMirror types.
        /// </summary>
        public bool CanAddGroup()
        {
            return _vgInfo.ViewGroupType == (int)ViewGroupTypes.Normal ||
                   _vgInfo.ViewGroupType == (int)ViewGroupTypes.Root ||
                   _vgInfo.ViewGroupType == (int)ViewGroupTypes.UserGroup ||
                   _vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedRoot ||
                   _vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedGroup;
        }

        public bool CanAddLayout()
        {
            return _vgInfo.ViewGroupType == (int)ViewGroupTypes.Normal ||
                   _vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedGroup;
        }

        public ILayoutGroup AddGroup(string strName)
        {
            try
            {
                ViewGroupInfo vgInfo = new ViewGroupInfo();
                vgInfo.Name = strName;
                // ParentID is this group's ID property, which is 0 for a root built from null.
                vgInfo.ParentID = ID;

                vgInfo.UserGroupID = _vgInfo.UserGroupID;
                // A group inheriting user group ID -1 is typed SharedGroup; any other group keeps
                // the info's default type value.
                if (vgInfo.UserGroupID == -1)
                    vgInfo.ViewGroupType = (int)ViewGroupTypes.SharedGroup;
                vgInfo.ID = OCAdapter._server.AddViewGroup(vgInfo);

                OCLayoutGroup newOCLayoutGroup = new OCLayoutGroup(vgInfo);
                _childGroups.Add(newOCLayoutGroup.GetID(), newOCLayoutGroup);
                newOCLayoutGroup.ID = vgInfo.ID;

                // The child info is appended to the cached ViewGroups array by copying it into a
                // list and back. This keeps the info tree in step with the dictionary, and the
                // same pattern recurs in the other add methods.
                if (_vgInfo.ViewGroups != null)
                {
                    List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();
                    vgs.Add(vgInfo);
                    _vgInfo.ViewGroups = vgs.ToArray();
                }
                else
                {
                    _vgInfo.ViewGroups = new[] { vgInfo };
                }

                FireChanged();

                return newOCLayoutGroup;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a UserGroup-typed child locally only. No server call is made, ParentID and ID are
        /// both set to 1, and OnLayoutChanged is not raised.
        /// </summary>
        public void AddUserGroup(string ugName, int ugID)
        {
            ViewGroupInfo vgInfo = new ViewGroupInfo();
            vgInfo.Name = ugName;
            vgInfo.ParentID = 1;
            vgInfo.ID = 1;
            vgInfo.UserGroupID = ugID;
            vgInfo.ViewGroupType = (int)ViewGroupTypes.UserGroup;

            OCLayoutGroup newOCLayoutGroup = new OCLayoutGroup(vgInfo);
            _childGroups.Add(newOCLayoutGroup.GetID(), newOCLayoutGroup);

            if (_vgInfo.ViewGroups != null)
            {
                List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();
                vgs.Add(vgInfo);
                _vgInfo.ViewGroups = vgs.ToArray();
            }
            else
            {
                _vgInfo.ViewGroups = new[] { vgInfo };
            }
        }

        public void EditUserGroup(string oldName, string newName)
        {
            // ViewGroups must not be null here, or ToList throws.
            List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();

            // Matches the first child info whose name equals oldName, ignoring case, and moves it
            // to the end of the array. The child group built from that info holds the same object,
            // so its display name changes too; the server is not called. No match leaves
            // everything as it was.
            if (vgs.Where(vg => vg.Name.Equals(oldName, StringComparison.OrdinalIgnoreCase)).Any())
            {
                ViewGroupInfo vgInfo = vgs.Where(vg => vg.Name.Equals(oldName, StringComparison.OrdinalIgnoreCase)).First();
                vgs.Remove(vgInfo);

                vgInfo.Name = newName;
                vgs.Add(vgInfo);
                _vgInfo.ViewGroups = vgs.ToArray();
            }            
        }

        /// <summary>
        /// Removes, locally only, the first info and the first child group with the given user
        /// group ID. If either has no match, First throws InvalidOperationException; a throw at the
        /// second step leaves the info array already changed.
        /// </summary>
        public void DeleteUserGroup(int ugID)
        {
            List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();
            ViewGroupInfo vgToRemove = vgs.Where(vg => vg.UserGroupID == ugID).First();
            vgs.Remove(vgToRemove);
            _vgInfo.ViewGroups = vgs.ToArray();

            var vgInDict = _childGroups.Where(cg => cg.Value.GetUserGroupID() == ugID).First();
            _childGroups.Remove(vgInDict.Key);
        }

        /// <summary>
        /// Membership is checked by GUID key, so only direct children of this group qualify.
        /// </summary>
        public bool CanDeleteChildGroup(ILayoutGroup childGroup)
        {
            if (_isRoot)
                return false;

            if (_childGroups.ContainsKey(childGroup.GetID()))
                return true;

            return false;
        }

        /// <summary>
        /// Deletes only this group's server record; the client tree is left as it is.
        /// </summary>
        internal void Delete()
        {
            OCAdapter._server.DeleteViewGroup(_vgInfo.ID);
        }

        /// <summary>
        /// Clears the whole subtree on the client; child layouts are deleted one by one, but child
        /// groups themselves are not deleted here. A mirror's children are its source group's, so
        /// they are left as they are.
        /// </summary>
        internal void DeleteChildren()
        {
            // recurse the children, in case of child groups or child views
            foreach (OCLayoutGroup child in _childGroups.Values)
            {
                if (!child.IsSharedMirror())
                    child.DeleteChildren();
            }
            _childGroups.Clear();
            // Empty arrays rather than null, so later appends and ToList calls on the info still
            // work.
            _vgInfo.ViewGroups = new ViewGroupInfo[0];


            foreach (OCLayout child in _childLayouts.Values)
            {
                child.Delete();
            }
            _childLayouts.Clear();
            _vgInfo.Views = new ViewInfo[0];
        }

        /// <summary>
        /// Drops the child by server ID from the cached info and by GUID key from the dictionary,
        /// with no server call.
        /// </summary>
        internal void RemoveGroupInternally(OCLayoutGroup ocChildGroup)
        {
            int groupID = ocChildGroup.GetGroupID();

            List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();
            foreach (ViewGroupInfo vginfo in vgs)
            {
                if (vginfo.ID == groupID)
                {
                    vgs.Remove(vginfo);
                    // Breaking right after Remove stops the foreach before it would continue over
                    // the changed list, which would throw.
                    break;
                }
            }
            _vgInfo.ViewGroups = vgs.ToArray();

            _childGroups.Remove(ocChildGroup.GetID());
        }
    
        public void DeleteChildGroup(ILayoutGroup childGroup)
        {
 	        Trace.WriteLine(Label + ".DeleteChildGroup("+childGroup.GetDisplayName()+")");
            try
            {
                // remove a child group within the ocularis tree
                OCLayoutGroup ocChildGroup = childGroup as OCLayoutGroup;
                int groupID = ocChildGroup.GetOcularisID();
                    
                // Both branches end in DeleteViewGroup with the child's info ID.
                if (!ocChildGroup.IsSharedMirror())
                {
                    ocChildGroup.Delete();
                }
                else
                {
                    OCAdapter._server.DeleteViewGroup(ocChildGroup._vgInfo.ID);
                }

                // Detaches the node locally once the server has deleted it, so a failed delete
                // leaves it in the tree, and subscribers to OnChildGroupDeleted see the updated
                // tree.
                RemoveGroupInternally(ocChildGroup);

                if (OnChildGroupDeleted != null)
                {
                    OnChildGroupDeleted(ocChildGroup);
                }

                // make sure no dangling database references linger
                // that could delete this group
                ocChildGroup._vgInfo = null;
            }
            catch (Exception exc)
            {
                // The exception is written to standard error and not rethrown, so the method
                // returns normally either way.
                Console.Error.WriteLine(exc.Message);
            }
 	
        }

        private int GetGroupID()
        {
            return _vgInfo.ID;
        }

        public bool CanDeleteLayout(Layout layout)
        {
            // Membership is checked by GUID key, so only direct child layouts qualify.
            if (_childLayouts.ContainsKey(layout.GetID()))
                return true;
            return false;

        }

        public void DeleteLayout(Layout layout)
        {
            try
            {
 	            Trace.WriteLine("  > removing layout "+layout.Label + " from group "+Label);
                OCLayout ocl= layout as OCLayout;
                int layoutID = ocl.GetLayoutID();

                // The order is server, then registry, then dictionary; any exception stops the
                // remaining steps and is only traced.
                OCAdapter._server.DeleteView(layoutID);
                OCLayout.RemoveLayout(layoutID);
                _childLayouts.Remove(ocl.GetID());

                // A mirror layout's view is not looked up in the info array. For any other layout,
                // the first view with that ID is removed.
                if (!ocl.IsSharedMirror())
                {
                    List<ViewInfo> views = _vgInfo.Views.ToList();
                    foreach (ViewInfo view in views)
                    {
                        if (view.ViewID == layoutID)
                        {
                            views.Remove(view);
                            break;
                        }
                    }
                    _vgInfo.Views = views.ToArray();
                }

                if (OnChildLayoutDeleted != null)
                {
                    OnChildLayoutDeleted(ocl);
                }
            }
            catch (Exception exc)
            {
 	            Trace.WriteLine(exc.Message);
            }
        }

        public Layout AddLayout(LayoutDescription desc, string strName)
        {
            try
            {
                ViewInfo ocv = new ViewInfo();
                ocv.ViewViewGroupID = _vgInfo.ID;
                ocv.ViewName = strName;
                // desc.Tag must hold a ViewTypeInfo; otherwise the cast yields null, and the catch
                // returns null.
                ocv.ViewTypeID = (desc.Tag as ViewTypeInfo).ViewTypeID;
                // The server view ID is set on the info before the viewport factory receives it.
                ocv.ViewID = OCAdapter._server.AddView(ocv);
                ocv.ViewPanes = OCViewportFactory.CreateAndStoreFromDesc(desc, ocv);

                if (_vgInfo.Views != null)
                {
                    var views = _vgInfo.Views.ToList();
                    views.Add(ocv);
                    _vgInfo.Views = views.ToArray();
                }
                else
                {
                    _vgInfo.Views = new[] { ocv };
                }

                OCLayout newOCLayout = new OCLayout(null, ocv, this);
                newOCLayout.UpdateAugaInfo();

                _childLayouts.Add(newOCLayout.GetID(), newOCLayout);
                FireChanged();
                return newOCLayout;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
                return null;
            }

        }

        /// <summary>
        /// Creates a server view that points back at its source through ViewParentSharedViewID and
        /// reuses the source's type, panes and push video groups. Unlike AddLayout, it has no try
        /// block and does not raise OnLayoutChanged.
        /// </summary>
        public Layout ShareLayout(Layout sharedLayout)
        {
            OCLayout sharedOCLayout = sharedLayout as OCLayout;

            ViewInfo viewInfo = new ViewInfo();
            viewInfo.ViewName = sharedLayout.Label;
            viewInfo.ViewViewGroupID = _vgInfo.ID;
            viewInfo.ViewParentSharedViewID = sharedOCLayout.VI.ViewID;
            viewInfo.ViewTypeID = sharedOCLayout.VI.ViewTypeID;
            viewInfo.ViewPanes = sharedOCLayout.VI.ViewPanes;
            viewInfo.ViewPushVideoGroups = sharedOCLayout.VI.ViewPushVideoGroups;
            viewInfo.ViewID = OCAdapter._server.AddView(viewInfo);

            if (_vgInfo.Views != null)
            {
                var views = _vgInfo.Views.ToList();
                views.Add(viewInfo);
                _vgInfo.Views = views.ToArray();
            }
            else
            {
                _vgInfo.Views = new[] { viewInfo };
            }

            OCLayout newOCLayout = new OCLayout(sharedLayout as OCLayout, viewInfo, this);
            newOCLayout.UpdateAugaInfo();
            _childLayouts.Add(newOCLayout.GetID(), newOCLayout);

            return newOCLayout;         
        }

        public ILayoutGroup ShareLayoutGroup(ILayoutGroup sharedGroup)
        {
            // A SharedGroup cannot hold a mirror group, so the method returns null without calling
            // the server.
            if (_vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedGroup)
                return null;

            try
            {
                ViewGroupInfo vgInfo = new ViewGroupInfo();
                vgInfo.Name = sharedGroup.GetDisplayName();
                vgInfo.ParentID = ID;

                vgInfo.UserGroupID = _vgInfo.UserGroupID;
                vgInfo.ParentSharedViewGroupID = (sharedGroup as OCLayoutGroup).GetGroupID();
                // The mirror records the source's server ID as ParentSharedViewGroupID, which
                // WireSharedGroups, FindSharedMirrorGroups and RecurseRemoveLinkedGroup use to
                // find its source.
                vgInfo.ViewGroupType = (int)ViewGroupTypes.SharedGroupMirror;
                vgInfo.ID = OCAdapter._server.AddViewGroup(vgInfo);

                OCLayoutGroup newOCLayoutGroup = new OCLayoutGroup(vgInfo);
                _childGroups.Add(newOCLayoutGroup.GetID(), newOCLayoutGroup);
                newOCLayoutGroup.ID = vgInfo.ID;
                // The mirror takes the source's dictionaries by reference, so layouts and groups
                // added to either show up in both, and clearing one clears both.
                newOCLayoutGroup._childLayouts = (sharedGroup as OCLayoutGroup)._childLayouts;
                newOCLayoutGroup._childGroups = (sharedGroup as OCLayoutGroup)._childGroups;

                if (_vgInfo.ViewGroups != null)
                {
                    List<ViewGroupInfo> vgs = _vgInfo.ViewGroups.ToList();
                    vgs.Add(vgInfo);
                    _vgInfo.ViewGroups = vgs.ToArray();
                }
                else
                {
                    _vgInfo.ViewGroups = new[] { vgInfo };
                }

                return newOCLayoutGroup;
            }
            catch (Exception)
            {
                return null;
            }
        }



        public bool IsSharedMirror()
        {
            if ( _vgInfo.ViewGroupType == (int)ViewGroupTypes.SharedGroupMirror)
                return true;
            return false;
        }

        public int GetMirrorID()
        {
            // Nullable.Value throws InvalidOperationException when ParentSharedViewGroupID has no
            // value, so this is meant for mirrors.
            return _vgInfo.ParentSharedViewGroupID.Value;
        }

        public int GetOcularisID()
        {
            return _vgInfo.ID;
        }

        public event LayoutGroupChanged OnLayoutChanged;

        public delegate void ChildLayoutDeleted(OCLayout layout);
        public event ChildLayoutDeleted OnChildLayoutDeleted;

        public delegate void ChildGroupDeleted(OCLayoutGroup group);
        public event ChildGroupDeleted OnChildGroupDeleted;

        /// <summary>
        /// Runs over a fully built tree. Each mirror group takes its source's dictionaries, looked
        /// up through the adapter by source server ID, and each mirror layout is filled by
        /// CloneShare from its source. Mirror groups are not descended into, and a missing source
        /// leaves the mirror as loaded.
        /// </summary>
        internal void WireSharedGroups(OCAdapter adapter)
        {
            foreach (OCLayoutGroup group in _childGroups.Values)
            {
                if (group.IsSharedMirror())
                {
                    OCLayoutGroup realGroup = adapter.GetLayoutGroupFromId(group._vgInfo.ParentSharedViewGroupID.Value);
                    if (realGroup != null)
                    {
                        group._childGroups = realGroup._childGroups;
                        group._childLayouts = realGroup._childLayouts;
                        group.Label = realGroup.Label;
                    }
                }
                else
                {
                    group.WireSharedGroups(adapter);
                }
            }

            foreach ( OCLayout shared in _childLayouts.Values)
            {
                if (shared.IsSharedMirror())
                {
                    OCLayout realLayout =
                        adapter.GetLayoutFromId(shared.GetMirrorID());
                    if (realLayout != null)
                    {
                        shared.CloneShare(realLayout);
                    }
                }
            }
        }



        /// <summary>
        /// True when the given group is this group or, for a mirror, its source. For example, a
        /// mirror with ParentSharedViewGroupID 12 returns true for a group whose ID is 12.
        /// </summary>
        public bool MustRefreshShares(OCLayoutGroup sharedGroup)
        {
            if (sharedGroup.ID == this.ID)
                return true;

            if (!this.IsSharedMirror())
                return false;

            if (this._vgInfo.ParentSharedViewGroupID.Value == sharedGroup.ID)
                return true;

            return false;
        }

        /// <summary>
        /// Within this class, it is raised after a rename, AddGroup, AddLayout and
        /// RecurseRemoveLinkedLayout, but not by the delete or share methods.
        /// </summary>
        internal void FireChanged()
        {
            if (OnLayoutChanged != null)
            {
                OnLayoutChanged(this);
            }
        }

        /// <summary>
        /// Works on the group argument, not on this instance. It adds the layouts of group and all
        /// its descendants, mirrors included, depth first.
        /// </summary>
        public void GetAllLayouts(OCLayoutGroup group, List<OCLayout> layoutList)
        {
            foreach (OCLayout child in group._childLayouts.Values)
            {
                layoutList.Add(child);
            }
            foreach (OCLayoutGroup child in group._childGroups.Values)
            {
                GetAllLayouts(child, layoutList);
            }
        }

        /// <summary>
        /// Post-order: each child is added after its descendants, and group itself is never added.
        /// </summary>
        public void GetAllGroups(OCLayoutGroup group, List<OCLayoutGroup> groupList)
        {
            foreach (OCLayoutGroup child in group._childGroups.Values)
            {
                GetAllGroups(child, groupList);
                groupList.Add(child);
            }
        }






        /// <summary>
        /// Walks this group's subtree, not the argument's, and collects mirrors whose source ID
        /// equals group's info ID. A match is not searched further; every other child is searched
        /// recursively.
        /// </summary>
        public void FindSharedMirrorGroups(OCLayoutGroup group, List<OCLayoutGroup> list)
        {
            var childGroups = ChildGroups();
            foreach (OCLayoutGroup child in childGroups)
            {
                if (child.IsSharedMirror())
                {
                    if (child._vgInfo.ParentSharedViewGroupID != null)
                    {
                        if (child._vgInfo.ParentSharedViewGroupID.Value == group._vgInfo.ID)
                        {
                            Trace.WriteLine(" > found shared group : " + child.Label + " in " + Label);
                            list.Add(child);
                            continue;
                        }
                    }
                }

                child.FindSharedMirrorGroups(group, list);
            }
        }

        /// <summary>
        /// This will remove any references in this OCLayoutGroup tree to any shared mirrors 
        /// of 'group'. 
        /// </summary>
        /// <param name="group"></param>
        public void RemoveSharedGroupLink(ILayoutGroup group)
        {
            Trace.WriteLine(Label + ".RemoveSharedGroupLink(" + group.GetDisplayName() + ")");
            OCLayoutGroup sharedGroup = group as OCLayoutGroup;

            List<OCLayout> layoutlist = new List<OCLayout>();
            sharedGroup.GetAllLayouts(sharedGroup, layoutlist);
            List<OCLayoutGroup> grouplist = new List<OCLayoutGroup>();
            sharedGroup.GetAllGroups(sharedGroup, grouplist);

            // remove all the linked layouts
            foreach ( OCLayout layout in layoutlist)
            {
                // Layouts go first, then descendant groups, then the group itself; each pass
                // searches the whole tree under this group.
                RecurseRemoveLinkedLayout(this, layout);
            }

            // remove all the linked groups
            foreach (OCLayoutGroup linkedGroup in grouplist)
            {
                RecurseRemoveLinkedGroup(this, linkedGroup);
            }

            // finally, the linked shared group itself
            RecurseRemoveLinkedGroup(this, sharedGroup);
        }

        /// <summary>
        /// Walks this group's children; ocl appears only in the trace. Matching mirrors are
        /// collected first and deleted after the loop, because DeleteChildGroup removes them from
        /// _childGroups while it would still be enumerated. Non-matching children, mirrors
        /// included, are searched recursively.
        /// </summary>
        private void RecurseRemoveLinkedGroup(OCLayoutGroup ocl, OCLayoutGroup sharedGroup)
        {
            Trace.WriteLine(this.Label + ".RecurseRemoveLinkedGroup(" + ocl.Label +","+sharedGroup.GetDisplayName()+")");

            List<OCLayoutGroup> groupsToRemove = new List<OCLayoutGroup>();

            foreach (OCLayoutGroup olg in _childGroups.Values)
            {
                // The && keeps GetMirrorID from running on groups that are not mirrors.
                if (olg.IsSharedMirror() && olg.GetMirrorID() == sharedGroup.GetOcularisID())
                {
                    groupsToRemove.Add(olg);
                }
                else
                {
                    olg.RecurseRemoveLinkedGroup(olg, sharedGroup);
                }
            }

            // cleanup any shared group copies
            foreach (OCLayoutGroup childGroup in groupsToRemove)
            {
                Trace.WriteLine(" Deleting " + childGroup.Label + " from " + Label);
                DeleteChildGroup(childGroup);
            }
        }

        private void RecurseRemoveLinkedLayout(OCLayoutGroup ocl, OCLayout sharedLayout)
        {
            Trace.WriteLine(this.Label + ".RecurseRemoveLinkedLayout(" + ocl.Label +","+sharedLayout.GetDisplayName()+")");

            // recurse first, to ensure that the child group OCLayouts collection will be current when we
            // go to modify it in the next step
            foreach (OCLayoutGroup olg in ocl._childGroups.Values)
            {
                // Mirror groups are not entered, because their dictionaries are their sources'.
                if (!olg.IsSharedMirror())
                    RecurseRemoveLinkedLayout(olg, sharedLayout);
            }

            List<OCLayout> layoutsToRemove = new List<OCLayout>();

            // Matches are gathered first because DeleteLayout removes entries from the dictionary
            // that Layouts() enumerates.
            foreach (OCLayout l in ocl.Layouts())
            {
                if (l.IsSharedMirror() && l.GetMirrorID() == sharedLayout.GetOcularisID())
                {
                    Trace.WriteLine(" > layout " + l.Label + " is shared, and will be deleted");
                    layoutsToRemove.Add(l);
                }
            }

            // cleanup any shared layouts copies
            foreach (OCLayout layout in layoutsToRemove)
            {
                ocl.DeleteLayout(layout);
            }

            // Listeners get one change event per group that lost layouts.
            if (layoutsToRemove.Count > 0)
            {
                ocl.FireChanged();
            }
        }



        internal void HideGroup(OCLayoutGroup lg)
        {
            // Removes the child from the dictionary only; the cached info and the server still
            // have it.
            _childGroups.Remove(lg.GetID());
        }
    }
}
