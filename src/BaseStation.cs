/*
 * Holds the configuration of one reference base station: its identity, location, correction type
 * and radio link settings. FromXmlElement loads it from a "Basestation" element and ToXmlElement
 * writes one back in the same tag layout. UpdateBaseline stores the distance from a given position
 * in Baseline. Distance formats that value for display, and CompareTo orders stations by it. Call
 * UpdateBaseline first, because Baseline can only be set from inside the class and stays 0 until
 * that call.
 */
using System;
using Sbg.Common;
using Sbg.Crs;
using Sbg.Gps;
using System.Xml;
using System.Globalization;

namespace BaseManager
{
   /// <summary>
   /// Represents a single reference basestation
   /// </summary>
   public class BaseStation : IComparable
   {
      private int
         mID;
      private string
         mName,
         mRegion;
      private bool
         mVisible;
      private Geodetic
         mLocation;
      private DiffCorrType
         mDiCo;
      private RadioType
         mRadioType;
      private int
         mChannel;
      private PdlProtocol
         mPdlProtocol;
      private SatelProtocol
         mSatelProtocol;
      private int
         mLinkSpeed;
      private float
         mFrequency;
      private double
         mBaseline;
      private byte
         mConnected;


      public int ID
      {
         get { return mID; }
         set { mID = value; }
      }
      public string Name
      {
         get { return mName; }
         set { mName = value; }
      }
      public string Region
      {
         get { return mRegion; }
         set { mRegion = value; }
      }
      public bool Visible
      {
         get { return mVisible; }
         set { mVisible = value; }
      }
      public Geodetic Location
      {
         get { return mLocation; }
         set { mLocation = value; }
      }
      public DiffCorrType DiCo
      {
         get { return mDiCo; }
         set { mDiCo = value; }
      }
      public RadioType RadioType
      {
         get { return mRadioType; }
         set { mRadioType = value; }
      }

      public int Channel
      {
         get { return mChannel; }
         set { mChannel = value; }
      }
      public PdlProtocol PdlProtocol
      {
         get { return mPdlProtocol; }
         set { mPdlProtocol = value; }
      }
      public SatelProtocol SatelProtocol
      {
         get { return mSatelProtocol; }
         set { mSatelProtocol = value; }
      }
      public int LinkSpeed
      {
         get { return mLinkSpeed; }
         set { mLinkSpeed = value; }
      }

      public float Frequency
      {
         get { return mFrequency; }
         set { mFrequency = value; }
      }
      public double Baseline
      {
         get { return mBaseline; }
         private set { mBaseline = value; }
      }
      public byte Connected
      {
         get { return mConnected; }
         set { mConnected = value; }
      }

      /// <summary>
      /// Counts both SATEL and SATEL_GTX as Satel radios; ToXmlElement uses this to decide whether
      /// to write Frequency.
      /// </summary>
      public bool IsSatel
      {
         get
         {
            return RadioType == RadioType.SATEL || RadioType == RadioType.SATEL_GTX;
         }
      }
      public bool IsPDL
      {
         get
         {
            return RadioType == RadioType.PDL;
         }
      }
      
      /// <summary>
      /// Returns a copy of this station
      /// </summary>
      public BaseStation Clone()
      {
         // Copies every field in one step, so the clone also keeps the Baseline last computed for
         // this station.
         return (BaseStation)MemberwiseClone();
      }

      /// <summary>
      /// Returns formatted string of distance (in meters or kilometers)
      /// </summary>
      public string Distance
      {
         get
         {
            // A Baseline of 0 means no distance is known. Otherwise, for example, 850 gives "850
            // m" and 12345.6 gives "12.35 km", with the decimal separator of the current culture.
            if (Baseline == 0) return "-";
            else if (Baseline < 1000) return string.Format("{0:F0} m", Baseline);
            else return string.Format("{0:F2} km", (Baseline / 1000));
         }
      }

      /// <summary>
      /// Recalculate baseline to current position
      /// </summary>
      /// <param name="currentPos">Current position</param>
      public void UpdateBaseline(Geodetic currentPos)
      {
         // A latitude and longitude of exactly zero count as an unset location. That and an
         // invalid location both give 0, so Distance shows "-" and CompareTo places the station
         // before any station with a positive distance.
         if (this.Location.Latitude == 0 && this.Location.Longitude == 0)
         {
            Baseline = 0;
         }
         else
            Baseline = (this.Location.IsValid) ? CrsDefs.Distance2D(currentPos, this.Location) : 0;
      }
      ///<summary>
      /// Initializes station's values from given node.
      /// </summary>
      public void FromXmlElement(XmlElement node)
      {
         if (node.HasAttributes)
         {
            // Only the first attribute is checked for the ID. A child "id" element is read later,
            // so it overrides this value.
            if (node.Attributes[0].Name == "ID")
            {
               ID = int.Parse(node.Attributes[0].Value);
            }
         }

         for (int i = 0; i < node.ChildNodes.Count; i++)
         {
            // Every child must be an element; a comment or text node makes this cast throw
            // InvalidCastException.
            XmlElement element = (XmlElement)node.ChildNodes[i];
            // Lowercasing makes tag matching case-insensitive, so "DicoType" and "RadioType"
            // written by ToXmlElement match the cases below.
            string tag = element.Name.ToLower();
            string val = element.InnerText;

            switch (tag)
            {
               case "id":
                  ID = int.Parse(val);
                  break;
               case "name":
                  Name = val;
                  break;
               case "region":
                  Region = val;
                  break;
               case "visible":
                  Visible = Convert.ToBoolean(val);
                  break;
               case "location":
                  // Expects "lat lon height" separated by single spaces, with the angles in
                  // degrees, for example "60.1 24.9 15.000". Fewer than three parts, or a doubled
                  // space that leaves an empty part, makes parsing throw.
                  string[] chunks = val.Split(new Char[] { ' ' });
                  double lat = CrsDefs.DEG_2_RAD * double.Parse(chunks[0], CultureInfo.InvariantCulture);
                  double lon = CrsDefs.DEG_2_RAD * double.Parse(chunks[1], CultureInfo.InvariantCulture);
                  double h = double.Parse(chunks[2], CultureInfo.InvariantCulture);
                  Geodetic tmp_pos = new Geodetic();
                  tmp_pos.FromRadians(lat, lon, h);
                  this.Location = tmp_pos;
                  break;
               case "dico":
               case "dicotype":
                  // The value goes through byte before the enum cast, so it wraps above 255: 257
                  // becomes 1.
                  DiCo = (DiffCorrType)(byte)int.Parse(val);
                  break;
               case "radiotype":
                  RadioType = (RadioType)int.Parse(val);
                  break;
               case "channel":
                  Channel = int.Parse(val);
                  break;
               case "protocol":
                  // The protocol is stored according to the RadioType already read. ToXmlElement
                  // writes RadioType before Protocol, so the round trip works. If Protocol came
                  // first, it would always go to SatelProtocol.
                  if (RadioType == RadioType.PDL)
                     PdlProtocol = (PdlProtocol)(byte)int.Parse(val);
                  else
                     SatelProtocol = (SatelProtocol)int.Parse(val);
                  break;
               case "linkspeed":
                  LinkSpeed = int.Parse(val);
                  break;
               case "frequency":
                  // The invariant culture matches the "F4" invariant text that ToXmlElement
                  // writes.
                  Frequency = float.Parse(val, CultureInfo.InvariantCulture);
                  break;
               default: break;
            }
         }
         //Verify that important data is present
         if (RadioType == RadioType.SATEL) LinkSpeed = 4800;
         // A SATEL station is forced to 4800, and any value other than 4800 or 9600 becomes 9600.
         // For example, a station with no LinkSpeed element leaves 0 and ends up at 9600. After
         // loading, LinkSpeed is therefore never 0.
         if (LinkSpeed != 9600 && LinkSpeed != 4800) LinkSpeed = 9600;
      }

      /// <summary>
      /// Returns Base as <see cref="XmlElement"/>
      /// </summary>
      /// <param name="doc">Document to add element to</param>
      public XmlElement ToXmlElement(XmlDocument doc)
      {
         // The ID is the only attribute set, so FromXmlElement finds it at Attributes[0].
         XmlElement root = doc.CreateElement("Basestation");
         root.SetAttribute("ID", this.ID.ToString());
         XmlElement node;

         // Name
         node = doc.CreateElement("Name");
         node.InnerText = Name;
         root.AppendChild(node);
         // Region
         node = doc.CreateElement("Region");
         node.InnerText = Region;
         root.AppendChild(node);
         // Visible
         node = doc.CreateElement("Visible");
         node.InnerText = Visible.ToString();
         root.AppendChild(node);
         // Location
         node = doc.CreateElement("Location");
         double[] tmp = Location.ToRadians();
         // Writes degrees with seven decimals and height with three, in the invariant culture, in
         // the order FromXmlElement splits them.
         node.InnerText = string.Format(CultureInfo.InvariantCulture, "{0:F7} {1:F7} {2:F3}",
            tmp[0] * CrsDefs.RAD_2_DEG, tmp[1] * CrsDefs.RAD_2_DEG, tmp[2]);
         root.AppendChild(node);

         // DiCoType
         node = doc.CreateElement("DicoType");
         // "D" writes the numeric value of the enum, which FromXmlElement reads back with
         // int.Parse.
         node.InnerText = DiCo.ToString("D");
         root.AppendChild(node);
         // RadioType
         node = doc.CreateElement("RadioType");
         node.InnerText = RadioType.ToString("D");
         root.AppendChild(node);
         // Channel
         if (IsPDL)
         {
            node = doc.CreateElement("Channel");
            node.InnerText = this.Channel.ToString();
            root.AppendChild(node);
         }
         // PDL-protocol
         if(IsPDL)
         {
            node = doc.CreateElement("Protocol");
            node.InnerText = PdlProtocol.ToString("D");
            root.AppendChild(node);
         }
         // LinkSpeed
         if (IsPDL)
         {
            // Writing changes the station itself: a zero LinkSpeed is replaced here before it is
            // saved.
            if (this.LinkSpeed == 0) this.LinkSpeed = 9600;
            node = doc.CreateElement("LinkSpeed");
            node.InnerText = LinkSpeed.ToString();
            root.AppendChild(node);
         }

         // Frequency
         if (IsSatel)
         {
            node = doc.CreateElement("Frequency");
            node.InnerText = Frequency.ToString("F4", CultureInfo.InvariantCulture);
            root.AppendChild(node);

            // SATEL-protocol and link speed
            if (RadioType == RadioType.SATEL_GTX)
            {
               node = doc.CreateElement("Protocol");
               node.InnerText = SatelProtocol.ToString("D");
               root.AppendChild(node);

               if (this.LinkSpeed == 0) this.LinkSpeed = 4800;
               node = doc.CreateElement("LinkSpeed");
               node.InnerText = LinkSpeed.ToString();
               root.AppendChild(node);
            }
         }

         return root;
      }

      /// <summary>
      /// Implementation of <see cref="IComparable"/> interface's CompareTo method
      /// </summary>
      public int CompareTo(object obj)
      {
         // Orders stations by ascending Baseline. An obj that is not a BaseStation makes the cast
         // throw.
         BaseStation station = (BaseStation)obj;
         return this.Baseline.CompareTo(station.Baseline);
      }
   }
}
