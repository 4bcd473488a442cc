/*
 * A video content whose carousel holds cameras, each added with zero dwell and -1 as the third
 * entry argument; zero dwell makes CayugaLayout.GetAugaString fall back to DefaultDwell.
 * BuildVideoContent resolves a camera from its ID string through the adapter, while SetCamera
 * takes a camera object directly. It offers no configuration control.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SeeTec.BusinessLogic;

namespace CayugaAdapter
{
    public class CayugaViewContent : Veldezo.VideoContent
    {

        private bool m_bIsCarousel = false;
        private bool m_bIsEmpty = false;


        // Creates a new video content
        public void CreateNewVideoContent(CayugaViewPort ViewPort)
        {
            this.m_bIsCarousel = true;
            this.m_bIsEmpty = false; 
        }


        public override Control GetConfigControl()
        {
            return null;
        }

        public void BuildVideoContent(Veldezo.INVRAdapter adapter, string contentId)
        {
            Veldezo.CarouselEntry entry = new Veldezo.CarouselEntry();
            Veldezo.ICamera CayugaCam = adapter.GetCameraById(contentId);
            entry.Create(CayugaCam, TimeSpan.Zero, -1);
            AddCarouselEntry(entry);
        }

        internal void SetCamera(Veldezo.ICamera camera)
        {
            Veldezo.CarouselEntry entry = new Veldezo.CarouselEntry();
            entry.Create(camera, TimeSpan.Zero, -1);
            AddCarouselEntry(entry);
        }

        protected override void UpdateSettings()
        {

        }

    }
}
