/*
 * Adds an icon to a content description, loaded from the assembly's Icons resource folder by the
 * _png file name.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace OCAdapter {
    public class OCContentDescription : Veldezo.ContentDescription {
        public virtual System.Windows.Media.Imaging.BitmapImage GetIconSource {
            get {
                try {
                    return new BitmapImage(new Uri("pack://application:,,,/OCAdapter;component/Icons/" + this._png, UriKind.RelativeOrAbsolute));
                }
                catch(Exception e) {
                    // Any failure to build the image yields null, so bindings must cope with a
                    // missing icon.
                    return null;
                }
            }
        }
        /// <summary>
        /// Instances can replace this name; camera content uses carousel.png.
        /// </summary>
        internal string _png = "Camera1.png";
    }
}
