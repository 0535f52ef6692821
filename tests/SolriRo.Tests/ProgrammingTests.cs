/*
 * Tests the programming window in demo; the fixture opens it from the ProgTrack label and
 * remembers the station's CV number. Dispose puts that number back, closes the window and deletes
 * both temporary CSV files. RunList points the import and export dialogs at those files, answers
 * them with OK and returns only the log text added by the click. The tests then look for the [DEM]
 * lines that demo writes in place of commands, and for the status sequence and the export file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolriRo.Tests
{
    /// <summary>
    /// The programming window in demo: its buttons and the CV lists read and written through its file dialogs.
    /// </summary>
    public class ProgrammingTests : IDisposable
    {
        readonly Programming_Props prog = Ui.Run(() => App.Open<Programming_Props>("ProgTrack_Label"));
        readonly string csv = Path.Combine(Path.GetTempPath(), "solriro-cv.csv"), output = Path.Combine(Path.GetTempPath(), "solriro-cv-out.csv");
        /// <summary>
        /// Kept so that Dispose can put the CV number back after the buttons change it.
        /// </summary>
        readonly int cv = Ui.Run(() => CommandStation.Instance.prg.ProgCV);

        public void Dispose()
        {
            Ui.Run(() =>
            {
                CommandStation.Instance.prg.ProgCV = cv;
                prog.Close();
            });
            File.Delete(csv);
            File.Delete(output);
        }

        static string Log() => App.Field<TextBox>(App.Main.GetLogForm(), "LogText").Text;

        /// <summary>Clicks a CV-list button and answers its dialogs with OK; returns what the log gained.</summary>
        string RunList(string button)
        {
            return Ui.Run(() =>
            {
                // The log's length before the click, so that only the text added afterwards is
                // returned.
                int from = Log().Length;
                App.Field<OpenFileDialog>(prog, "importFileDialog").FileName = csv;
                App.Field<SaveFileDialog>(prog, "exportFileDialog").FileName = output;
                // Two OKs, one for each dialog the list button may show.
                using (App.Answer(DialogResult.OK, DialogResult.OK))
                    App.Raise(App.Field<RadioButton>(prog, button), "OnClick");
                CommandStation.Delay(0);    // the log texts are posted
                return Log().Substring(from);
            });
        }

        [Fact]
        public void InDemoEveryProgrammingButtonPassesDemoThenOk()
        {
            List<string> statuses = new List<string>();
            // Collects each new ProgStatus as it changes; the handler is removed again within the
            // same run.
            PropertyChangedEventHandler seen = (s, e) =>
            {
                if (e.PropertyName == "ProgStatus") statuses.Add(CommandStation.Instance.prg.ProgStatus);
            };
            string[] buttons = { "CV_Write_Button", "CV_Read_Button", "Address_Read_Button", "Address_Write_Button" };
            Ui.Run(() =>
            {
                CommandStation.Instance.prg.PropertyChanged += seen;
                foreach (string button in buttons) App.Field<Button>(prog, button).PerformClick();
                CommandStation.Instance.prg.PropertyChanged -= seen;
            });
            // Four buttons, each giving DEMO then OK: eight statuses in that order.
            Assert.Equal(buttons.SelectMany(b => new[] { "DEMO", "OK" }), statuses);
        }

        [Fact]
        public void ImportWritesTheRowsReadBeforeARowThatIsNoNumberAndReportsIt()
        {
            // The rows with CV 1 and 29 are written, the comment row is passed, x stops the
            // import, and CV 8 is never reached.
            File.WriteAllLines(csv, new[] { "1;3;Address", ";;comment", "29;6;Config", "x;1;bad", "8;8;never" });
            string log = RunList("ImportButton");
            Assert.Equal("Error during reading CV-List file", App.Asked.Last());
            Assert.Contains("[DEM] DR.X:SVC CV 1=3", log);
            Assert.Contains("[DEM] DR.X:SVC CV 29=6", log);
            Assert.DoesNotContain("CV 8=", log);
        }

        [Fact]
        public void ExportReadsEachCvOfATemplateAndWritesTheValues()
        {
            File.WriteAllLines(csv, new[] { "1;;Address", ";;Speed table", "29;;Config" });
            string log = RunList("ExportButton");
            // Export reads each numbered CV of the template; in demo each reads as 0.
            Assert.Contains("[DEM] DR.Q:X:SVC CV 29", log);
            // Numbers are padded on the left and followed by two spaces; the comment row keeps
            // empty fields.
            Assert.Equal(new[] { "    1  ;    0  ;Address  ", "       ;       ;Speed table  ", "   29  ;    0  ;Config  " }, File.ReadAllLines(output));
        }
    }
}
