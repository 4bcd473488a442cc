/*
 * Keeps one PictureBox per camera ID, each loading that camera's bitmap URL in the background.
 * Callers poll GetSnapshot: the first call for a camera returns null, and later calls return that
 * box's current image.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace OCAdapter
{
    class OCCameraSnapshotCache
    {
        private Dictionary<string, System.Windows.Forms.PictureBox> _snapshots = new Dictionary<string, System.Windows.Forms.PictureBox>();
        private List<string> _scheduled = new List<string>();
        public string _SnapshotPath = "";

        internal Image GetSnapshot(Veldezo.ICamera camera)
        {
            lock (this)
            {
                // Load a snapshot of the camera if we have not yet, 
                // otherwise, it'll return null and send a LoadAsync operation.
                if (_snapshots.ContainsKey(camera.GetID()))
                    return _snapshots[camera.GetID()].Image;

                // The box is stored before its load finishes, so repeat calls return its Image,
                // which stays null until the load completes, and never start a second load.
                PictureBox pBox = new PictureBox();
                pBox.LoadCompleted +=new AsyncCompletedEventHandler(pBox_LoadCompleted);
                pBox.LoadAsync((camera as OCCamera).GetBitmapUrl());
                _snapshots.Add(camera.GetID(), pBox);
            }
            return null;
        }

        void pBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }
    }
}
