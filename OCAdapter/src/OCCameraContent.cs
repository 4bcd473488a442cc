using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Veldezo;

using OCAdapter.OCService;
using OcularisNet;
using GraphicTools;
using System.Drawing;


namespace OCAdapter
{
    // this class is for any cameras that are in Content List, be it Stand alone camera or in a camera carousel.
    public class OCCameraContent : OCVideoViewContent, Veldezo.IPaintContent 
    {
        private ViewCarouselInfo _carousel = null;
		private OCLayout _parentLayout = null;
        private Dictionary<string, ContentStreamClassification> _streamClassifications = new Dictionary<string, ContentStreamClassification>();

        private struct ContentStreamClassification
        {
            internal bool isDefault;
            internal OCStreamClassification classification;
        }

        OCStreamClassification _selectedStreamClassification = null;

        public List<CarouselEntry> _carouselList = new List<CarouselEntry>();
        public static OCContentDescription ContentDesc = new OCContentDescription()
        {
            m_icon = null,
            m_strGuid = "CameraContent",
            m_strDisplayName = "Camera",
            _png = "carousel.png"
        };
        int _carouselIndex = 0;
        System.Windows.Media.Imaging.BitmapImage _thumbnail = null;
        private OCCameraControl _ctrl = new OCCameraControl();
        bool _showQualitySelection=false;
        bool _showChoseStream = false;

        public OCCameraContent(ViewPaneInfo parentPane, OCLayout parentLayout)
        {
            _parentLayout = parentLayout;
            CreateViewCarousel(parentPane);
            BuildCarouselList();
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        public OCCameraContent(ViewPaneInfo parentPane, ICamera camera, OCLayout parentLayout)
        {
            _parentLayout = parentLayout;
            CreateViewCarousel(parentPane);
            CreateCarouselList(camera);
            parentPane.Carousels = _carousel;
            BuildCarouselList();
            _ctrl.Leave += delegate { UpdateSettings(); };
        }
        public OCCameraContent(ViewCarouselInfo carousel, OCLayout parentLayout)
        {
            _carousel = carousel;
            _parentLayout = parentLayout;
            BuildCarouselList();
            _ctrl.Leave += delegate { UpdateSettings(); };
        }  
        public void CreateViewCarousel(ViewPaneInfo parentPane)
        {
            _carousel = new ViewCarouselInfo();
            _carousel.ViewCarouselDwellTime = 10;
            _carousel.SourceToViewCarousels = null;
            _carousel.ViewCarouselFrameRateID = (int)FrameRates.Native;
            _carousel.ViewCarouselAspectRatioID = (int)AspectRatios.FitToWindow;
            _carousel.ViewCarouselQualityID = (int)Qualities.High;
            _carousel.ViewCarouselKeepQuality = false;
            _carousel.ViewCarouselViewPaneID = parentPane.ViewPaneID;

            _carousel.ViewCarouselID = OCAdapter._server.AddViewCarousel(_carousel);
        }
        internal void CreateCarouselList(ICamera camera)
        {
            // given a single camera, create the carousel list and also prime the carousel itself with those details. 
            if (camera == null)
                return;
            CarouselEntry c = new CarouselEntry();
            
                c.Create(camera, new TimeSpan(0), (int)Qualities.High);
                CarouselEntry[] ce = { c };
                CreateCarouselList(ce);
        }

        internal void CreateCarouselList(CarouselEntry[] entries)
        {
            List<SourceToViewCarouselInfo> srcList = new List<SourceToViewCarouselInfo>();
            byte index = 0;
            foreach (CarouselEntry c in entries)
            {
                SourceToViewCarouselInfo src = new SourceToViewCarouselInfo();
                
                src.SourceToViewCarouselSourceID = (c.Camera as OCCamera).GetOCID();
                src.SourceToViewCarouselDwellTime = (short)c.Dwell.TotalSeconds;
                src.SourceToViewCarouselSelectionIndex = index++;
                src.SourceToViewCarouselCarouselID = _carousel.ViewCarouselID;
                src.SourceToViewCarouselID = OCAdapter._server.AddSourceToViewCarousel(src);
                srcList.Add(src);
            }
            _carousel.SourceToViewCarousels = srcList.ToArray();
            _carouselIndex = 0;
            _carouselList = entries.ToList();
        }

        private void BuildClassifications(List<ICamera> cameras)
        {
            try
            {
                _streamClassifications = new Dictionary<string, ContentStreamClassification>();
                foreach(ICamera camera in cameras)
                {
                    if(camera is IMultiStreamCamera)
                    {
                        List<IMultistream> streams = (camera as IMultiStreamCamera).Streams;
                        if (streams != null && streams.Count > 0)
                        {
                            foreach (IMultistream stream in streams)
                            {
                                if(stream is IMultistream3 && stream is IStreamFormatDescription && (stream as IMultistream3).GetClassifications() != null)
                                {
                                    foreach (OCStreamClassification sc in (stream as IMultistream3).GetClassifications() as List<OCStreamClassification>)
                                    {
                                        if(!_streamClassifications.ContainsKey(sc.GetDisplayName()))
                                            _streamClassifications.Add(sc.GetDisplayName(), new ContentStreamClassification() { isDefault = (stream as IStreamFormatDescription).IsDefault, classification = sc });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error building classification list. Error : " + ex.Message);
            }
        }

        public ObservableCollection<OCStreamClassification> StreamClassifications
        {
            get
            {
                return new ObservableCollection<OCStreamClassification>(from s in _streamClassifications.Values select s.classification);
            }
        }
        public OCStreamClassification SelectedStreamClassification
        {
            get
            {
                return _selectedStreamClassification;
            }
            set
            {
                _selectedStreamClassification = value;
                OnPropertyChanged("SelectedStreamClassification");
                try
                {
                    if(value != null)
                        OCAdapter._server.UpdateCarouselToCameraStreamClassification(_carousel.ViewCarouselID, value._ocID);
                    SaveSettings();
                }
                catch(System.Exception e)
                {
#if _CONSOLE
                    System.Console.Write("Error saving the stream information for this viewport. Error :" + e.Message);
#else
                    System.Windows.MessageBox.Show("Error saving the stream information for this viewport. Error :" + e.Message);
#endif                
                }
            }
        }
        public void SetCarouselList(CarouselEntry[] entries)
        {
            PurgeCarouselList();
            CreateCarouselList(entries);
            BuildCarouselList();
            _carouselIndex = 0;
            _thumbnail = null;
            FormatHeader();

            OnPropertyChanged("Carousel");
            OnPropertyChanged("Header");
            OnPropertyChanged("ThumbnailImage");
            OnPropertyChanged("CarouselLength");
            base.OnChanged(new EventArgs());
        }
        internal void PurgeCarouselList()
        {
            if (_carousel.SourceToViewCarousels != null)
            {
                foreach (SourceToViewCarouselInfo src in _carousel.SourceToViewCarousels)
                {
                    if (src != null)
                    {
                        OCAdapter._server.DeleteSourceToViewCarousel(src.SourceToViewCarouselID);
                    }
                }
                _carouselList.Clear();
                _carousel.SourceToViewCarousels = null;
            }
        }
        public override string GetHeader()
        {
            if (_carouselList == null || _carouselList.Count == 0)
                return OcularisSharedTools.Translator.Lookup("No Cameras Assigned");
            if (_carouselList.Count == 1)
            {
                return _carouselList[0].Camera.GetDisplayName();                
            }
            else
            {
                FormatHeader();
                return base.Header;
            }
        }
        public void FormatHeader()
        {
            if (_carouselList.Count == 1)
            {
                base.Header = _carouselList[0].Camera.GetDisplayName();
            }
            else if (_carouselList.Count > 1)
            {
                base.Header = "Carousel of " + _carouselList.Count + " entries";
            }
        }
        internal void BuildCarouselList()
        {
            if (_carouselList.Any())
                _carouselList.Clear();
            
            bool isEncoderDefaultNotSelected = false;
            List<ICamera> carouselCameras = new List<ICamera>();
            if (_carousel.SourceToViewCarousels != null)
            {
                foreach (SourceToViewCarouselInfo srcInfo in _carousel.SourceToViewCarousels)
                {
                    OCAdapter.ServerCamera c = null;
                    c = OCAdapter.GetCameraFromOcsID(_parentLayout.OwnerGroupID, srcInfo.SourceToViewCarouselSourceID);
                    if (c != null)
                    {
                        if (string.Compare(c._cam.AdapterDriverName,"CayugaAdapter.CayugaAdapter") !=0)//strings are different.. check for the camera to see whether it is duoVideo camera or not.
                        {
                            isEncoderDefaultNotSelected = true;
                        }
                        CarouselEntry entry = new CarouselEntry();
                        entry.Create(c._cam, TimeSpan.FromSeconds(srcInfo.SourceToViewCarouselDwellTime), (int)Quality);
                        entry.ID = srcInfo.SourceToViewCarouselID;
                        entry.IsPrivileged = c._privilegesOK;
                        _carouselList.Add(entry);
                        if(!c._privilegesOK)
                            Message = "Unprivileged Camera";
                        carouselCameras.Add(c._cam);
                    }
                }
                BuildClassifications(carouselCameras);
            }

            if (_streamClassifications != null)
            {
                _showChoseStream = _streamClassifications.Count > 0;
                if (_streamClassifications.Any() && _selectedStreamClassification == null)
                {
                    if (_carousel.StreamClassificationInfo == null)
                    {
                        SelectedStreamClassification = (from s in _streamClassifications.Values where s.isDefault == true select s).FirstOrDefault().classification;
                    }
                    else
                    {
                        _selectedStreamClassification = (from s in (from sc in _streamClassifications select sc.Value.classification) where s._ocID == _carousel.StreamClassificationInfo.ID select s).FirstOrDefault();
                    }
                }
            }
            else
                _showChoseStream = false;
            _showQualitySelection = isEncoderDefaultNotSelected;
            FormatHeader();            
        }
        public int AddCarouselEntry(CarouselEntry carouselEntry)
        {
            try
            {
                List<SourceToViewCarouselInfo> srcList = (_carousel.SourceToViewCarousels ?? new SourceToViewCarouselInfo[0]).ToList();
                SourceToViewCarouselInfo src = new SourceToViewCarouselInfo();

                src.SourceToViewCarouselSourceID = (carouselEntry.Camera as OCCamera).GetOCID();
                src.SourceToViewCarouselDwellTime = (short)carouselEntry.Dwell.TotalSeconds;
                src.SourceToViewCarouselSelectionIndex = (byte)srcList.Count;
                src.SourceToViewCarouselCarouselID = _carousel.ViewCarouselID;
                src.SourceToViewCarouselID = OCAdapter._server.AddSourceToViewCarousel(src);
                srcList.Add(src);
                carouselEntry.ID = src.SourceToViewCarouselID;
                _carouselList.Add(carouselEntry);
                _carousel.SourceToViewCarousels = srcList.ToArray();
                OnPropertyChanged("Carousel");
                base.OnChanged(new EventArgs());
                return src.SourceToViewCarouselID;
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Trace.WriteLine(e.Message);
#endif        
                System.Diagnostics.Trace.WriteLine("Error in adding carousel.");
            }
            return 0;
        }
        public void UpdateCarouselList(CarouselEntry[] entries)
        {
            try
            {
                _carouselList.Clear();
                int index = 0;
                foreach (CarouselEntry c in entries)
                {
                    SourceToViewCarouselInfo src = new SourceToViewCarouselInfo();

                    src.SourceToViewCarouselSourceID = (c.Camera as OCCamera).GetOCID();
                    src.SourceToViewCarouselDwellTime = (short)c.Dwell.TotalSeconds;
                    src.SourceToViewCarouselSelectionIndex = (byte)index;
                    src.SourceToViewCarouselCarouselID = _carousel.ViewCarouselID;
                    src.SourceToViewCarouselID = c.ID;
                    OCAdapter._server.UpdateSourceToViewCarousel(src);
                    ++index;
                    _carouselList.Add(c);
                    OnPropertyChanged("Carousel");
                    base.OnChanged(new EventArgs());
                }
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Trace.WriteLine(e.Message);
#endif         
                System.Diagnostics.Trace.WriteLine("Error in updating carousel with id " + _carousel.ViewCarouselID + " ." + e.Message);
            }
        }
        public void DeleteCarouselEntry(CarouselEntry entry)
        {
            try
            {
                OCAdapter._server.DeleteSourceToViewCarousel(entry.ID);
                _carouselList.Remove(entry);
                CarouselIndex = _carouselIndex;

                List<SourceToViewCarouselInfo> srcList = _carousel.SourceToViewCarousels.ToList();
                SourceToViewCarouselInfo src = srcList.Where<SourceToViewCarouselInfo>(de => de.SourceToViewCarouselID == entry.ID).FirstOrDefault();
                srcList.Remove(src);

                _carousel.SourceToViewCarousels = srcList.ToArray();
                OnPropertyChanged("Carousel");
                base.OnChanged(new EventArgs());
            }
            catch (Exception e)
            {
#if DEBUG
                System.Diagnostics.Trace.WriteLine(e.Message);
#endif        
                System.Diagnostics.Trace.WriteLine("Error in deleting carousel entry. " + e.Message);
            }            
        }
        public override Control GetConfigControl()
        {
            SetControlValues();
            return _ctrl;
        }
        internal void SetControlValues()
        {
            VideoQualityCtrl vq = _ctrl.GetVideoQualityControl();
            _ctrl.setDetails(this);
            vq.SetValues(this);
        }
        protected override void UpdateSettings()
        {
            _ctrl.GetVideoQualityControl().GetValues(this);
            if (OCContentControl.Edited(_ctrl._dwell, _ctrl._dwell.Value))
                DefaultDwell = TimeSpan.FromSeconds((double)_ctrl._dwell.Value);
        }

        private void SaveSettings()
        {
            OCAdapter._server.UpdateViewCarousel(_carousel);
            base.OnChanged(new EventArgs());
        }
		public void Save() 
		{
			SaveSettings();
		}
        public void RemoveCarouselEntriesFromServer()
        {
            if (_carousel.SourceToViewCarousels != null)
            {
                foreach (SourceToViewCarouselInfo src in _carousel.SourceToViewCarousels)
                {
                    OCAdapter._server.DeleteSourceToViewCarousel(src.SourceToViewCarouselID);
                }
                _carousel.SourceToViewCarousels = null;
            }

            OCAdapter._server.DeleteViewCarousel(_carousel.ViewCarouselID);
            BuildCarouselList();            
        }
        public override void Delete()
        {
            RemoveCarouselEntriesFromServer();
        }
        public TimeSpan DefaultDwell 
        {
            get
            {
                return TimeSpan.FromSeconds(_carousel.ViewCarouselDwellTime);
            }
            set
            {
                _carousel.ViewCarouselDwellTime = (short)value.TotalSeconds;                
                OnPropertyChanged("DefaultDwell");
                SaveSettings();
            }
        }
        public short DefaultDwellTime
        {
            get
            {
                return _carousel.ViewCarouselDwellTime;
            }
            set
            {
                if (_carousel.ViewCarouselDwellTime != value)
                {
                    _carousel.ViewCarouselDwellTime = value;                                    
                    OnPropertyChanged("DefaultDwellTime");
                }
            }
        }
        public int CarouselLength
        {
            get
            {
                if (Carousel == null)
                    return 0;
                return Carousel.Length;
            }
        }
        public int CarouselIndex
        {
            get
            {
                return _carouselIndex;
            }
            set
            {
                _carouselIndex = value;
                if (_carouselIndex > Carousel.Length - 1)
                    _carouselIndex = 0;
                if (_carouselIndex < 0)
                    _carouselIndex = Carousel.Length - 1;
                _thumbnail = null;
                OnPropertyChanged("ThumbnailImage");
                base.OnChanged(new EventArgs());
            }
        }
        public CarouselEntry[] Carousel
        {
            get
            {
                return _carouselList.ToArray();
            }
            set
            {
                _carouselList = value.ToList();
                base.OnChanged(new EventArgs());
                FormatHeader();
            }
        }
        public override FrameRates FrameRate
        {
            get
            {
                return (FrameRates)_carousel.ViewCarouselFrameRateID;
            }
            set
            {
                _carousel.ViewCarouselFrameRateID = (int)value;
                SaveSettings();
                OnPropertyChanged("FrameRate");
            }
        }
        public override Qualities Quality
        {
            get
            {
                return (Qualities)_carousel.ViewCarouselQualityID;
            }
            set
            {
                _carousel.ViewCarouselQualityID = (int)value;
                SaveSettings();
                OnPropertyChanged("Quality");
            }
        }
        public override AspectRatios Aspect
        {
            get
            {
                return (AspectRatios)_carousel.ViewCarouselAspectRatioID;
            }
            set
            {
                _carousel.ViewCarouselAspectRatioID = (int)value;
                SaveSettings();
                OnPropertyChanged("Aspect");
                OnPropertyChanged("FillAspect");
            }
        }
        public override bool KeepQuality
        {
            get
            {
                return _carousel.ViewCarouselKeepQuality;
            }
            set
            {
                _carousel.ViewCarouselKeepQuality = value;
                SaveSettings();
                OnPropertyChanged("KeepQuality");
            }
        }

        public void PaintContent(Control parent, Graphics g, Rectangle r)
        {
            bool painted = false;
            foreach (CarouselEntry e in Carousel.Skip(_carouselIndex).Take(1))
            {
                painted = true;
                System.Drawing.Image i = OCAdapter.GetSnapshot(e.Camera);
                if (i != null)
                {
                    // Figure out, based on the aspect ratio the right size to paint in the rectangle
                    if (Aspect == AspectRatios.FitToWindow)
                        g.DrawImage(i, r);
                    else
                    {
                        // Figure out the correct size...
                        System.Drawing.Size size = BitmapTools.GetAspectSize(i.Width, i.Height, r.Width, r.Height);
                        int xOffset = (r.Width - size.Width) / 2;
                        int yOffset = (r.Height - size.Height) / 2;

                        g.DrawImage(i,
                            r.Left + xOffset, r.Top + yOffset, size.Width, size.Height);
                    }
                }                
            }
            if (painted)
            {
                PaintInfo(parent, g, r);
            }
        }

        public System.Windows.Media.Imaging.BitmapImage ThumbnailImage
        {
            get
            {
                if (_thumbnail == null)
                {
                    try
                    {
                        string oldMessage = Message;
                        if (!Carousel[_carouselIndex].IsPrivileged)
                            Message = "Unprivileged Camera";
                        else
                            Message = null;
                        if (oldMessage != Message)
                            OnPropertyChanged("Message");

                        _thumbnail = new System.Windows.Media.Imaging.BitmapImage();
                        _thumbnail.BeginInit();
                        _thumbnail.UriSource = new Uri((Carousel[_carouselIndex].Camera as OCCamera).GetBitmapUrl());
                        _thumbnail.EndInit();
                    }
                    catch (System.Exception e)
                    {
#if DEBUG
                        System.Diagnostics.Trace.WriteLine(e.Message);
#endif                        
                        return null;
                    }
                }
                return _thumbnail;
            }
            set
            {
                _thumbnail = value;
            }
        }
        public override System.Object GetWPFControl()
        {
            if(Carousel.Length > 0)
            {
                WPFVideoContent wpf = new WPFVideoContent();
                wpf.DataContext = this;
                return wpf;
            }
            WPFDefaultContent wpfD = new WPFDefaultContent();
            wpfD.Locked = LockContent;
            return wpfD;
        }

        public override System.Object GetWPFConfigControl()
        {
            WPFCameraContentControl ctrl = new WPFCameraContentControl();
            ctrl.DataContext = this;
            return ctrl;
        }
        public System.Windows.Media.Stretch FillAspect
        {
            get
            {
                if (Aspect == AspectRatios.FitToWindow)
                    return System.Windows.Media.Stretch.Fill;
                return System.Windows.Media.Stretch.Uniform;
            }
        }
        public System.Object GetWPFCarouselConfig()
        {
            WPFCarouselSettings ctrl = new WPFCarouselSettings();
            ctrl.DataContext = this;
            return ctrl;
        }
        
        public bool IsContentPrivilegedForGroup(int group)
        {
            if (Carousel.Length == 0)
                return true;

            OCAdapter.ServerCamera c = null;
            c = OCAdapter.GetCameraFromOcsID(group, (Carousel[CarouselIndex].Camera as OCCamera).GetOCID());
            if(c != null)
            {
                if(c._privilegesOK)
                    return true;
                return false;
            }
            return false;
        }
        public System.Windows.Visibility ShowChoseQuality
        {
            get
            {
                if (_showQualitySelection)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Collapsed;
            }
        }
        public System.Windows.Visibility ShowChoseStream
        {
            get
            {
                if (_showChoseStream)
                    return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Collapsed;
            }
        }
	}
}
