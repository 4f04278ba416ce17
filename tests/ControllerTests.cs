/*
 * Drives Controller directly against the per-test copies of the settings and device files that
 * TestBase prepares. The tests edit those files between calls to see how settings loading and base
 * connection react. Messages collects the text of every message box the program shows, so
 * asserting it checks both which errors appeared and their order.
 */
using System;
using System.IO;
using NUnit.Framework;
using Sbg.Common;

namespace BaseManager.Tests
{
    [TestFixture]
    public class ControllerTests : TestBase
    {
        [Test]
        public void LoadSettingsRefusesMissingBaseFileAndUnknownReceiverAndEachKnownOneStarts()
        {
            string bases = Path.Combine(Home, "settings", "basestations.xml");
            // The base station file is moved aside rather than deleted, so the later steps of the
            // same test can put it back.
            File.Move(bases, bases + ".away");
            controller = new Controller();
            Assert.IsFalse(controller.LoadSettings());
            File.Move(bases + ".away", bases);

            string system = Path.Combine(Home, "settings", "system.xml");
            File.WriteAllText(system, File.ReadAllText(system).Replace("<type>4</type>", "<type>9</type>"));
            Assert.IsFalse(controller.LoadSettings());
            // The first LoadSettings already failed on the missing base file, so both texts are
            // checked together once receiver type 9 has also been refused.
            Assert.AreEqual(Texts("msgNoBaseXml", "msgGpsRecieverError"), Messages);

            File.WriteAllText(system, File.ReadAllText(system).Replace("<type>9</type>", "<type>6</type>"));
            Assert.IsTrue(controller.LoadSettings());
            Assert.AreEqual(ReceiverType.OEM628, controller.myGpsReceiverType);
            Assert.AreEqual(4, controller.myBaseStations.Count);

            File.WriteAllText(system, File.ReadAllText(system).Replace("<type>6</type>", "<type>2</type>"));
            Assert.IsTrue(controller.Initialize()); // an AsteRx2eH, accepted by the settings check, also starts
        }

        [Test]
        public void ConnectToPdlBaseProgramsProtocolAndChannel()
        {
            File.Delete(Path.Combine(Home, "devices", "satel.txt"));
            File.WriteAllText(Path.Combine(Home, "devices", "pdl.txt"), "rssi=-101\n");
            Start();
            // With satel.txt deleted and modemResponseTime backdated, the polls give up on the
            // Satel and reach the PDL, which the controller reports as KDS.
            Set(controller, "modemResponseTime", DateTime.Now.AddSeconds(-11)); // the default Satel does not answer
            PollRadio(3);
            Assert.AreEqual(RadioType.KDS, controller.myConnectedRadioType);
            Tick();

            // Connecting is checked only through its side effects: the PDL device file, the
            // message boxes, the log, and the radio being left in command mode.
            Assert.IsTrue(controller.ConnectToBase(21, "Zeist"));
            string pdl = Read("devices", "pdl.txt");
            StringAssert.Contains("protocol=TrimTalk", pdl);
            StringAssert.Contains("channel=4", pdl);
            Assert.AreEqual(Texts("msgChangingProtocol", "msgModemSettingsSaved"), Messages);
            StringAssert.Contains("No need to change GPS diff. corr. type", Read("settings", "bm.log"));
            Assert.IsTrue(controller.myPdlRadio.CommandMode);
        }
    }
}
