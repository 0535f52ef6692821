/*
 * A modal dialog that edits a ButtonPanelConfig. The constructor copies the config's aspects into
 * plain grid rows, clamps the address into the up-down range, and selects the decoder on Load.
 * Double-clicking an image cell writes a chosen file path into that cell. On closing with OK, the
 * rows are rebuilt as a new aspect list and the decoder and address are written back. On Cancel
 * the config is left untouched. When shown, the window is pulled back inside the screen's working
 * area.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolriRo
{
    public enum Modes { Turnouts, AspectNumber, Images }

    /// <summary>Switch: a pulse decoder, blink time (Aspect &amp; 127) x 100 ms; Signal: a signal decoder.</summary>
    public enum Decoders { Switch, Signal }

    /// <summary>
    /// Edits a ButtonPanelConfig in place: its decoder, address and aspects with their images.
    /// A double click on an image cell picks the file.
    /// </summary>
    public class Aspect_Props : Form
    {
        /// <summary>
        /// Kept by reference and changed only in OnFormClosing, so the caller sees the edits on the
        /// same object.
        /// </summary>
        private readonly ButtonPanelConfig config;
        private readonly ComboBox Decoder = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(Decoders)) };
        private readonly NumericUpDown Address = new NumericUpDown { Minimum = 1, Maximum = 2048 };
        private readonly DataGridView Aspects = new DataGridView { Dock = DockStyle.Fill };

        public Aspect_Props(ButtonPanelConfig config)
        {
            this.config = config;
            Text = "Aspects";
            Width = 640;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.Add(new Label { Text = "Decoder", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(Decoder);
            top.Controls.Add(new Label { Text = "Address", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(Address);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(Aspects);
            Controls.Add(top);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            // Plain rows, read back into the config on OK: Mono's grid loses the new row of a bound list.
            Aspects.Columns.Add(new DataGridViewTextBoxColumn { Name = "Aspect", HeaderText = "Aspect", ValueType = typeof(decimal) });
            // These three image columns are the only string-typed ones, which is how the
            // double-click handler picks them out.
            foreach (string image in new[] { "SteadyImage", "BlinkOffImage", "BlinkOnImage" })
                Aspects.Columns.Add(new DataGridViewTextBoxColumn { Name = image, HeaderText = image, ValueType = typeof(string) });
            foreach (AspectConfig aspect in config.Aspects)
                Aspects.Rows.Add(aspect.Aspect, aspect.SteadyImage, aspect.BlinkOffImage, aspect.BlinkOnImage);
            Aspects.CellDoubleClick += Aspects_CellDoubleClick;
            // Clamping stops the up-down from throwing on an out-of-range value: 0 shows as 1 and
            // 3000 as 2048, and after OK the clamped value is what gets stored.
            Address.Value = Math.Max(Address.Minimum, Math.Min(Address.Maximum, config.Address));
            // The combo's DataSource items are bound only once the form has a binding context, so
            // the selection is made on Load rather than here.
            Load += (s, e) => Decoder.SelectedItem = config.Decoder;
            Shown += (s, e) =>
            {
                // Centred on a small switchboard the dialog may reach past the screen, which Mono leaves so.
                Rectangle screen = Screen.FromControl(this).WorkingArea;
                // Each axis is kept between the screen's start and its end minus the dialog's
                // size: on a 1024-wide area, Left 500 with Width 640 becomes 384.
                Location = new Point(Math.Max(screen.Left, Math.Min(Left, screen.Right - Width)), Math.Max(screen.Top, Math.Min(Top, screen.Bottom - Height)));
            };
        }

        private void Aspects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1, and the decimal Aspect column is not a file, so both
            // are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Aspects.Columns[e.ColumnIndex].ValueType != typeof(string)) return;
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.gif;*.bmp;*.jpg|All files|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK) Aspects[e.ColumnIndex, e.RowIndex].Value = dialog.FileName;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Commits a cell that is still being edited, so its typed value is read below.
                Aspects.EndEdit();
                // The grid's blank new-row placeholder is skipped. The list is replaced as a
                // whole, so deleted rows drop out and the order follows the grid.
                config.Aspects = Aspects.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => new AspectConfig
                {
                    // Mono keeps the typed text unchecked: text that is no number gives aspect 0.
                    Aspect = decimal.TryParse(Convert.ToString(row.Cells[0].Value), out decimal aspect) ? aspect : 0m,
                    SteadyImage = Convert.ToString(row.Cells[1].Value),
                    BlinkOffImage = Convert.ToString(row.Cells[2].Value),
                    BlinkOnImage = Convert.ToString(row.Cells[3].Value),
                }).ToList();
                // SelectedItem holds a boxed Decoders value from Enum.GetValues, so the cast
                // holds.
                config.Decoder = (Decoders)Decoder.SelectedItem;
                config.Address = Address.Value;
            }
            // Runs for every result, so FormClosing handlers still fire after a Cancel.
            base.OnFormClosing(e);
        }
    }
}
