/*
 * Checks BaseStation with NUnit. Parse loads an XML string into a new station through
 * FromXmlElement, and Write turns a station back into text through ToXmlElement, so the first test
 * compares XML in with XML out. The second test places stations with At, measures each against one
 * rover, and checks the distance text and the sort order.
 */
using System.Collections.Generic;
using System.Xml;
using NUnit.Framework;
using Sbg.Common;
using Sbg.Crs;

namespace BaseManager.Tests
{
    [TestFixture]
    public class BaseStationTests
    {
        private static BaseStation Parse(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var station = new BaseStation();
            station.FromXmlElement(doc.DocumentElement);
            return station;
        }

        private static string Write(BaseStation station)
        {
            return station.ToXmlElement(new XmlDocument()).OuterXml;
        }

        [Test]
        public void XmlInAndOutKeepsEachRadioTypesFieldsAndLinkSpeedRules()
        {
            // Radio type 3 keeps every field on the way through, and the written XML equals the
            // input exactly. The signed longitude -5.38778 is read as hemisphere W, DicoType 1 as
            // CMR, and Protocol 1 as TrimTalk.
            BaseStation m3 = Parse("<Basestation ID=\"7\"><Name>A</Name><Region>R</Region><Visible>True</Visible><Location>52.1561100 -5.3877800 4.000</Location>" +
                                   "<DicoType>1</DicoType><RadioType>3</RadioType><Frequency>403.5000</Frequency><Protocol>1</Protocol><LinkSpeed>4800</LinkSpeed></Basestation>");
            Assert.AreEqual(7, m3.ID);
            Assert.AreEqual(DiffCorrType.CMR, m3.DiCo);
            Assert.AreEqual(SatelProtocol.TrimTalk, m3.SatelProtocol);
            Assert.AreEqual('W', m3.Location.LongitudeHemisphere);
            Assert.AreEqual("<Basestation ID=\"7\"><Name>A</Name><Region>R</Region><Visible>True</Visible><Location>52.1561100 -5.3877800 4.000</Location>" +
                            "<DicoType>1</DicoType><RadioType>3</RadioType><Frequency>403.5000</Frequency><Protocol>1</Protocol><LinkSpeed>4800</LinkSpeed></Basestation>", Write(m3));

            // For radio type 1, a LinkSpeed of 9600 in the XML is read as 4800, and no LinkSpeed
            // element is written back.
            BaseStation satel = Parse("<Basestation ID=\"1\"><RadioType>1</RadioType><LinkSpeed>9600</LinkSpeed><Frequency>438.1250</Frequency></Basestation>");
            Assert.AreEqual(4800, satel.LinkSpeed);
            StringAssert.DoesNotContain("LinkSpeed", Write(satel));

            // For radio type 2, a LinkSpeed of 2400 is read as 9600, and the written XML carries
            // 9600 after Channel and Protocol.
            BaseStation pdl = Parse("<Basestation ID=\"2\"><RadioType>2</RadioType><Channel>4</Channel><Protocol>2</Protocol><LinkSpeed>2400</LinkSpeed></Basestation>");
            Assert.AreEqual(PdlProtocol.PDL, pdl.PdlProtocol);
            Assert.AreEqual(9600, pdl.LinkSpeed);
            StringAssert.EndsWith("<RadioType>2</RadioType><Channel>4</Channel><Protocol>2</Protocol><LinkSpeed>9600</LinkSpeed></Basestation>", Write(pdl));
        }

        /// <summary>
        /// Takes signed degrees and goes through FromRadians, so negative values become S or W
        /// hemispheres.
        /// </summary>
        private static BaseStation At(double lat, double lon)
        {
            var location = new Geodetic();
            location.FromRadians(lat * CrsDefs.DEG_2_RAD, lon * CrsDefs.DEG_2_RAD, 0);
            return new BaseStation { Location = location };
        }

        [Test]
        public void BaselineDistanceTextAndSortByDistance()
        {
            var rover = new Geodetic();
            rover.FromRadians(52.0 * CrsDefs.DEG_2_RAD, 5.0 * CrsDefs.DEG_2_RAD, 0);
            var far = At(52.1, 5.0);
            var near = At(52.005, 5.0);
            var mobile = At(0, 0);
            var list = new List<BaseStation> { far, mobile, near };
            list.ForEach(b => b.UpdateBaseline(rover));

            // The stations differ from the rover only in latitude. 0.1 degree on a 6,371,000 m
            // sphere is 6371000 × 0.1 × π / 180 ≈ 11119.5 m, shown as "11.12 km". 0.005 degree is
            // about 556 m, shown in whole metres. A station at 0,0 counts as having no position:
            // its baseline is 0 and its distance shows "-".
            Assert.AreEqual(11119.5, far.Baseline, 1.0);
            Assert.AreEqual("11.12 km", far.Distance);
            Assert.AreEqual("556 m", near.Distance);
            Assert.AreEqual(0, mobile.Baseline);
            Assert.AreEqual("-", mobile.Distance);
            // The expected order after sorting is the station with no position first, then near
            // and far by ascending baseline.
            list.Sort();
            Assert.AreEqual(new[] { mobile, near, far }, list);
        }
    }
}
