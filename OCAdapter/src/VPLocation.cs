using System.Runtime.Serialization;

namespace OCAdapter
{
    /// <summary>
    /// Location of a viewpoint in a VideoWall. The values of X, Y, X2 and Y2 are in the range 0 to 1. X and Y are the top left coordinates. X2 and Y2 are the bottom right coordinates. X2 and Y2 are maximum values.
    /// When X and Y are maximum: Not placed in the videowall
    /// When X2 and Y2 are maximum: This forces the viewpoint to occupy all video screens.  
    /// </summary>
    [DataContract]
    public class VPLocation
    {
        /// <summary>
        /// Top left x coordinate. 
        /// The value is in the range 0 to 1.
        /// </summary>
        [DataMember]
        public float X { get; set; }
        
        /// <summary>
        /// Top left y coordinate.
        /// The value is in the range 0 to 1.
        /// </summary>
        [DataMember]
        public float Y { get; set; }
        
        /// <summary>
        /// Bottom right x coordinate.
        /// The value is in the range 0 to 1. 
        /// </summary>
        [DataMember]       
        public float X2 { get; set; }

        /// <summary>
        /// Bottom right y coordinate.
        /// The value is in the range 0 to 1. 
        /// </summary>
        [DataMember]
        public float Y2 { get; set; }
    }
}
