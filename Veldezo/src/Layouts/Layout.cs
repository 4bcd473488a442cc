using System;
using System.Collections.Generic;

namespace Veldezo
{
    /// <summary>
    /// A view: a set of viewports placed on a screen. Subclasses fill m_viewports, either while
    /// they are built or in LoadViewports, which runs the first time the viewports are asked for
    /// while none are there yet.
    /// </summary>
    [Serializable]
    public abstract class Layout
    {
        protected string m_strGuid = "";
        protected string m_strDisplayName = "";
        protected Dictionary<string, ViewPort> m_viewports = new Dictionary<string, ViewPort>();
        private bool m_bViewportsLoaded;

        /// <summary>
        /// The viewports by ID, loaded on first use.
        /// </summary>
        public Dictionary<string, ViewPort> mViewports
        {
            get
            {
                EnsureViewports();
                return m_viewports;
            }
        }

        public IEnumerable<ViewPort> Viewports()
        {
            return mViewports.Values;
        }

        private void EnsureViewports()
        {
            if (m_bViewportsLoaded)
                return;
            m_bViewportsLoaded = true;
            if (m_viewports.Count == 0)
                LoadViewports();
        }

        public string GetID()
        {
            return m_strGuid;
        }

        public string GetDisplayName()
        {
            return m_strDisplayName;
        }

        /// <summary>
        /// Stores the name, then lets the subclass write it where it keeps its layouts.
        /// </summary>
        public void SetDisplayName(string name)
        {
            m_strDisplayName = name;
            SetDisplayNameImpl();
        }

        public string Label
        {
            get { return GetDisplayName(); }
            set { SetDisplayName(value); }
        }

        /// <summary>
        /// The viewer's description of this layout (see GetAugaString).
        /// </summary>
        public virtual string AugaInfo
        {
            get { return GetAugaString(); }
        }

        public override string ToString()
        {
            return GetDisplayName();
        }

        /// <summary>
        /// The viewer's text form of the layout: one block per viewport with its relative corners
        /// and content.
        /// </summary>
        public abstract string GetAugaString();

        public abstract void Activate();

        public abstract IEnumerable<ICamera> Cameras();

        protected abstract void LoadViewports();

        public abstract void SetDisplayNameImpl();
    }
}
