using System;
using System.Windows.Forms;
using CommandStationStandIn;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// PropertyForm, the LED panels, HoverLabel and the log window.
    /// </summary>
    public class WindowTests
    {
        class Page : PropertyForm
        {
            public readonly TextBox Box = new TextBox();
            public int Saved;
            public string Serial;

            public Page()
            {
                MainGroup.Controls.Add(Box);
                Show();
            }

            public bool ApplyEnabled => Apply_Button.Enabled;

            public void Edit(string text)
            {
                Box.Focus();
                Box.Text = text;
            }

            public void Apply() => Apply_Button.PerformClick();

            public void Cancel() => Cancel_Button.PerformClick();

            public override void SaveToModule()
            {
                Saved++;
                CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:CMD SR 1 PO 0 SD 25", "[DEM]");
            }

            protected override void OnSerialNumberChanged(string serial) => Serial = serial;
        }

        class Led : OnOffPanel
        {
            public int Shown => ImageIndex;
        }

        class Triple : TripleOnOffPanel
        {
            public int Shown => ImageIndex;
        }

        class Spot : HoverLabel
        {
            public void Press() => OnClick(EventArgs.Empty);
        }

        [Fact]
        public void ApplyOnAnEditedWindowSendsItsSettings()
        {
            Station station = new Station("7001", "700112345678", "1.4.2");
            int port = station.ListenTcp(0);
            CommandStation cs = Ui.Run(() => CommandStation.Instance);
            Page page = Ui.Run(() =>
            {
                cs.ConnectVia = CommandStation.ConnectionVia.Network;
                cs.IPAddress = "127.0.0.1";
                cs.CMD_Port = port;
                Assert.True(cs.OpenCOMPort(false));
                Page p = new Page();
                p.Edit("edited");
                Assert.True(p.ApplyEnabled);
                p.Apply();
                return p;
            });
            Assert.Equal(1, page.Saved);
            Assert.True(Ui.WaitFor(() => station.Received.Contains("DR.C:CMD SR 1 PO 0 SD 25")));
            Ui.Run(() =>
            {
                Assert.False(page.ApplyEnabled);
                page.Close(true);
                cs.CloseCOMPort(false);
                cs.ConnectVia = CommandStation.ConnectionVia.USB;
                cs.IPAddress = "";
            });
            station.Stop();
        }

        [Fact]
        public void CancelHidesWithoutSaving()
        {
            Ui.Run(() =>
            {
                Page page = new Page();
                page.Edit("edited");
                page.Cancel();
                Assert.Equal(0, page.Saved);
                Assert.False(page.Visible);
                page.Close(true);
            });
        }

        [Fact]
        public void ValuesWrittenByTheModelDoNotEnableApply()
        {
            Ui.Run(() =>
            {
                Page page = new Page();
                CommandStation.PropertyChange(true);
                page.Edit("from the station");
                CommandStation.PropertyChange(false);
                Assert.False(page.ApplyEnabled);
                page.Close(true);
            });
        }

        [Fact]
        public void UserCloseHidesAndCloseTrueDisposes()
        {
            Ui.Run(() =>
            {
                Page page = new Page();
                page.Close();
                Assert.False(page.Visible);
                Assert.False(page.IsDisposed);
                page.Close(true);
                Assert.True(page.IsDisposed);
            });
        }

        [Fact]
        public void SerialNumberChangeReachesTheWindowsUntilClosed()
        {
            Ui.Run(() =>
            {
                string old = CommandStation.Instance.SerialNumber;
                Page page = new Page();
                CommandStation.Instance.SerialNumber = "00000001";
                Assert.Equal("00000001", page.Serial);
                page.Close(true);
                CommandStation.Instance.SerialNumber = old;
                Assert.Equal("00000001", page.Serial);
            });
        }

        [Fact]
        public void OnOffPanelShowsThePairPictureOfItsValue()
        {
            Led led = Ui.Run(() => new Led { Value = 1, On = true });
            Assert.Equal(3, Ui.Run(() => led.Shown));
            Ui.Run(() => led.Flash(300, 1, 0));
            Assert.Equal(2, Ui.Run(() => led.Shown));
            Assert.True(Ui.WaitFor(() => led.Shown == 3));
            Ui.Run(() => led.Blink(200));
            Assert.True(Ui.WaitFor(() => led.Shown == 2));
            Ui.Run(() =>
            {
                led.Blink(0);
                led.Phase = false;
                Assert.Equal(2, led.Shown);
                led.Dispose();
            });
        }

        [Fact]
        public void TripleOnOffPanelShowsTheMaskOfItsLeds()
        {
            Ui.Run(() =>
            {
                Triple status = new Triple { Value = 1 };
                status[2] = true;
                Assert.Equal(5, status.Shown);
                status.Flash(1, 300, 2, 1000);
                Assert.Equal(7, status.Shown);
                status.Flash(1, 0, 1, 0);
                Assert.Equal(5, status.Shown);
                status.Dispose();
            });
        }

        [Fact]
        public void HoverLabelClickShowsItsForm()
        {
            Ui.Run(() =>
            {
                Form main = new Form();
                Spot spot = new Spot { ClickForm = new DCC_Props() };
                main.Controls.Add(spot);
                main.Show();
                spot.Press();
                Assert.True(spot.ClickForm.Visible);
                Assert.Same(main, spot.ClickForm.Owner);
                spot.ClickForm.Close(true);
                main.Close();
            });
        }

        [Fact]
        public void LogTextsBecomeLinesOfTheHiddenLogWindow()
        {
            Ui.Run(() =>
            {
                Logging_Props log = new Logging_Props();
                log.AddText("[USB] Device Inserted");
                log.AddText("\nDR5000 Disconnected\r\n");
                Assert.Equal("[USB] Device Inserted\r\n\r\nDR5000 Disconnected\r\n", log.Controls.Find("LogText", true)[0].Text);
                log.Close(true);
            });
        }
    }
}
