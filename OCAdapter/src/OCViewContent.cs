/*
 * Base class for view contents shown in an OCViewport. It holds the owning viewport, a message and
 * a lock flag, and it leaves deletion and the WPF display and configuration controls to
 * subclasses. Group ownership is read through the parent viewport.
 */
using System;
using System.Windows.Forms;
using Veldezo;
using System.Windows;

namespace OCAdapter
{
    public abstract class OCViewContent : ViewContent
    {
        #region member vars
        internal OCViewport _parentViewport;
        #endregion member vars
        #region Properties
        public string Message { get; set; }
        protected bool _LockContent;
        public virtual bool LockContent
        {
            get
            {
                return _LockContent;
            }
            set
            {
                _LockContent = value;
            }
        }

        /// <summary>
        /// Throws when the content is not attached to a viewport, so _parentViewport must be set
        /// before this is read.
        /// </summary>
        public int OwnerGroupID
        {
            get
            {
                if (_parentViewport != null)
                {
                    return _parentViewport.OwnerGroupID;
                }
                throw new Exception("No parent");
            }
        }

        /// <summary>
        /// These are fixed values: the stream choice is always hidden and the quality choice is
        /// always shown. Neither property is virtual, so every subclass gets the same values.
        /// </summary>
        public Visibility ShowChoseStream
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        public Visibility ShowChoseQuality
        {
            get
            {
                return Visibility.Visible;
            }
        }
        #endregion Properties
        #region Public Methods
        public abstract void Delete();
        #endregion Public Methods
        #region Abstract Methods
        public abstract object GetWPFControl();
        public abstract object GetWPFConfigControl();
        #endregion Abstract Methods
    }

}
