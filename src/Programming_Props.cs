/*
 * Provides a property page for reading and writing decoder CVs and addresses through the command
 * station's text command port, in service mode, programming on the main with a loco address, or
 * accessory mode with the address sent one lower. Each button builds a command string and sends it
 * with WriteCOMPort, brackets the operation with DisableControls and waits; the station's
 * ProgStatus event then either ends the operation through EnableControls or moves the addressState
 * machine to its next read or write of CV 29, 17, 18 or 1. The controls are data-bound to the
 * shared programmer object `prg`, so values set on it show up in the fields and the reverse.
 * Import and export run over a semicolon-separated CV list and poll `progDone` after each command.
 * SaveToModule sends the programmer settings from the settings and expert tabs as one
 * configuration command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace SolriRo
{
	public class Programming_Props : PropertyForm
	{
		/// <summary>
		/// One row of a CV list file; -1 in CV or Value means that field was empty or missing, and
		/// a CV of -1 is written back out as a row holding only the description.
		/// </summary>
		private class CV_csv
		{
			public int CV = -1;
			public int Value = -1;
			public string Description = string.Empty;
		}

		/// <summary>
		/// Guards for the two-way sync between the bit boxes and CV_Value: each handler sets its
		/// flag, and the other handler skips its update while that flag is set, so neither keeps
		/// feeding back into the other.
		/// </summary>
		private bool bitsChanging;
		private bool valueChanging;

		/// <summary>
		/// Raw values read from the decoder during an address read or write sequence.
		/// </summary>
		private int cv29;
		private int cv17;
		private int cv18;
		private int cv1;
		/// <summary>
		/// Step of the address sequence: 0 idle, 1 to 4 for reading an address, 11 to 14 for
		/// writing one; Instance_ProgStatus advances it.
		/// </summary>
		private int addressState;

		/// <summary>
		/// False from DisableControls until EnableControls; the import and export loops poll it to
		/// know when a command has finished.
		/// </summary>
		bool progDone = true;
		/// <summary>
		/// True while an import or export loop runs, so EnableControls leaves the buttons disabled
		/// between rows.
		/// </summary>
		bool ImExporting = false;

		/// <summary>
		/// Adds the shared programmer object to the binding source so every bound control shows its
		/// properties, then subscribes to the station's programming-status and short events.
		/// </summary>
		public Programming_Props()
		{
			InitializeComponent();
			programmerBindingSource.Add(CommandStation.Instance.prg);
			CommandStation.Instance.ProgStatus += Instance_ProgStatus;
			CommandStation.Instance.ShortChanged += Instance_ShortChanged;
		}

		/// <summary>
		/// Each test reads the stored mode with its own default, so a missing setting matches on
		/// the first test and selects service mode. A stored "POM" fails the first test and matches
		/// the second. The stored address and CV are parsed and put on `prg`, and the bindings
		/// carry them into the fields.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if ("CV".Equals(Program.ModuleKey.GetValue("Prog/ServiceOrPOM", "CV") as string))
				ServiceMode_Radio.Checked = true;
			else
			if ("POM".Equals(Program.ModuleKey.GetValue("Prog/ServiceOrPOM", "POM") as string))
				POM_Radio.Checked = true;
			else
			if ("ACC".Equals(Program.ModuleKey.GetValue("Prog/ServiceOrPOM", "ACC") as string))
				ACC_POM_Radio.Checked = true;
			CommandStation.Instance.prg.ProgAddress = int.Parse(Program.ModuleKey.GetValue("Prog/Address", "3") as string);
			CommandStation.Instance.prg.ProgCV = int.Parse(Program.ModuleKey.GetValue("Prog/CV", "1") as string);

		}

		/// <summary>
		/// Both commands start with CommandSet. The second joins two-letter keys with values, e.g.
		/// "...C:PRG PA 14 RS 25 PP 7 ...", in the fixed order shown.
		/// </summary>
		public override void SaveToModule()
		{
			// first the serial number
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Y:S "
				+ CommandStation.Instance.SerialNumber + " " + CommandStation.Instance.SerialSuffix, "[DEM]");
			// the programming settings
			// save the "extended" programming values
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "C:PRG"
				+ " PA " + CommandStation.Instance.prg.PreambleBits.ToString()
				+ " RS " + CommandStation.Instance.prg.ResetPacketsStart.ToString()
				+ " PP " + CommandStation.Instance.prg.ProgrammingPackets.ToString()
				+ " RC " + CommandStation.Instance.prg.ResetPacketsContinue.ToString()
				+ " AD " + CommandStation.Instance.prg.AckDeltaCurrent.ToString()
				+ " MC " + CommandStation.Instance.prg.MaxTrackCurrent.ToString()
				+ " SD " + CommandStation.Instance.prg.ShortCircuitDelay.ToString()
				+ " PD " + CommandStation.Instance.prg.PowerStableDelay.ToString()
				+ " OD " + CommandStation.Instance.prg.SwitchOverDelay.ToString()
				+ " SP " + CommandStation.Instance.prg.PowerStablePacket.ToString()
				+ " PR " + CommandStation.Instance.prg.POMRepeat.ToString(), "[DEM]");
		}

		/// <summary>
		/// Only sends the two queries for the programming and DCC configuration; it does not wait
		/// for any reply.
		/// </summary>
		public override void LoadFromModule()
		{
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:PRG", "[DEM]");
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:C:DCC", "[DEM]");
		}

		#region some events
		/// <summary>
		/// Wired to all three mode radios, so it runs for the radio that was unchecked and again
		/// for the one that was checked; the second run leaves the final state. Accessory addresses
		/// are capped at 2048 and others at 9999. Address buttons work only in service mode, and CV
		/// reads also work when the RailCom cutout is set.
		/// </summary>
		private void POM_Radio_CheckedChanged(object sender, EventArgs e)
		{
			Radio_CheckedChanged(sender, e);

			CV_Address.Maximum = ACC_POM_Radio.Checked ? 2048 : 9999;

			Address_Read_Button.Enabled = Address_Write_Button.Enabled = this.ServiceMode_Radio.Checked;
			CV_Read_Button.Enabled = this.ServiceMode_Radio.Checked || CommandStation.Instance.dcc.RailComCutout;
			CV_Write_Button.Enabled = true;

			Program.ModuleKey.SetValue("Prog/ServiceOrPOM", POM_Radio.Checked ? "POM" : ACC_POM_Radio.Checked ? "ACC" : "CV");
		}

		/// <summary>
		/// Adds the weight of each checked box, e.g. bits 0 and 5 give 1 + 32 = 33. Writing
		/// CV_Value.Value raises ValueChanged, which sees bitsChanging and does not rewrite the
		/// boxes.
		/// </summary>
		private void CV_Bit_CheckedChanged(object sender, EventArgs e)
		{
			bitsChanging = true;
			if (!valueChanging)
			{
				decimal value = 0;
				value += CV_Bit0.Checked ? 1 : 0;
				value += CV_Bit1.Checked ? 2 : 0;
				value += CV_Bit2.Checked ? 4 : 0;
				value += CV_Bit3.Checked ? 8 : 0;
				value += CV_Bit4.Checked ? 16 : 0;
				value += CV_Bit5.Checked ? 32 : 0;
				value += CV_Bit6.Checked ? 64 : 0;
				value += CV_Bit7.Checked ? 128 : 0;
				CV_Value.Value = value;
			}
			bitsChanging = false;
		}

		/// <summary>
		/// Values above 255 are skipped before the byte cast, which would otherwise wrap, e.g. 300
		/// to 44. For 33, only Bit0 and Bit5 end up checked.
		/// </summary>
		private void CV_Value_ValueChanged(object sender, EventArgs e)
		{
			if (CV_Value.Value > 255)
				return;
			valueChanging = true;
			if (!bitsChanging)
			{
				CV_Bit0.Checked = (((byte)CV_Value.Value)&   1) != 0;
				CV_Bit1.Checked = (((byte)CV_Value.Value)&   2) != 0;
				CV_Bit2.Checked = (((byte)CV_Value.Value)&   4) != 0;
				CV_Bit3.Checked = (((byte)CV_Value.Value)&   8) != 0;
				CV_Bit4.Checked = (((byte)CV_Value.Value)&  16) != 0;
				CV_Bit5.Checked = (((byte)CV_Value.Value)&  32) != 0;
				CV_Bit6.Checked = (((byte)CV_Value.Value)&  64) != 0;
				CV_Bit7.Checked = (((byte)CV_Value.Value)& 128) != 0;
			}
			valueChanging = false;
		}

		/// <summary>
		/// Updates the bit boxes on each key release while a value is typed.
		/// </summary>
		private void CV_Value_KeyUp(object sender, KeyEventArgs e)
		{
			CV_Value_ValueChanged(sender, e);
		}

		/// <summary>
		/// Reacts only to a short on bus 2. It drops any running address sequence and shows the
		/// short as the status.
		/// </summary>
		private void Instance_ShortChanged(string sender, int bus)
		{
			if (bus == 2)
			{
				addressState = 0;
				CommandStation.Instance.prg.ProgStatus = "SHORT !!";
			}
		}

		/// <summary>
		/// "OK" and "SHORT !!" both continue the sequence; any other status ends it and re-enables
		/// the controls. Each step stores the value now in `prg.ProgValue`, sets ProgCV and clears
		/// ProgValue so the fields show the next CV, and sends the next command. Final write steps
		/// set addressState to 0 before sending, so the reply to that send reaches the default case
		/// and calls EnableControls.
		/// </summary>
		private void Instance_ProgStatus(string sender, string log)
		{
			if (CommandStation.Instance.prg.ProgStatus.Equals("SHORT !!") || CommandStation.Instance.prg.ProgStatus.Equals("OK"))
			{
				switch (addressState)
				{
					case 1:
						cv29 = CommandStation.Instance.prg.ProgValue;
						// Bit 5 of CV 29 (value 32) selects a long address, which is read from CV
						// 17 and 18; otherwise the short address is read from CV 1.
						if ((cv29 & 32) == 32)
						{
							addressState = 2;
							CommandStation.Instance.prg.ProgCV = 17;
							CommandStation.Instance.prg.ProgValue = 0;
							Prog_Status.Text = "---";
							CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:SVC CV 17", "[DEM]");
						}
						else
						{
							addressState = 4;
							CommandStation.Instance.prg.ProgCV = 1;
							CommandStation.Instance.prg.ProgValue = 0;
							Prog_Status.Text = "---";
							CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:SVC CV 1", "[DEM]");
						}
						break;
					case 2:
						cv17 = CommandStation.Instance.prg.ProgValue;
						addressState = 3;
						CommandStation.Instance.prg.ProgCV = 18;
						CommandStation.Instance.prg.ProgValue = 0;
						Prog_Status.Text = "---";
						CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:SVC CV 18", "[DEM]");
						break;
					case 3:
						cv18 = CommandStation.Instance.prg.ProgValue;
						addressState = 0;
						// The low six bits of CV 17 are the high byte: CV 17 = 196 gives 196 & 63
						// = 4, and with CV 18 = 210 the address is 4 × 256 + 210 = 1234.
						CommandStation.Instance.prg.ProgAddress = (cv17 & 0b00111111) * 256 + cv18;
						EnableControls();
						break;
					case 4:
						cv1 = CommandStation.Instance.prg.ProgValue;
						addressState = 0;
						CommandStation.Instance.prg.ProgAddress = cv1;
						EnableControls();
						break;
					case 11:
						cv29 = CommandStation.Instance.prg.ProgValue;
						// Addresses above LastShortAddress get bit 5 set in CV 29 and go out as a
						// long address through CV 17 and 18; others get bit 5 cleared and go out
						// through CV 1. The other CV 29 bits are kept as read.
						if (CommandStation.Instance.prg.ProgAddress > CommandStation.Instance.dcc.LastShortAddress)
						{
							cv29 |= 0b00100000;
							addressState = 12;
						}
						else
						{
							cv29 &= ~0b00100000;
							addressState = 14;
						}
						Prog_Status.Text = "---";
						CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "X:SVC CV 29=" + cv29.ToString(), "[DEM]");
						break;
					case 12:
						addressState = 13;
						Prog_Status.Text = "---";
						// The high byte with the top two bits set: 1234 / 256 = 4, and 4 | 192 =
						// 196, which step 3 reads back as 4.
						CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "X:SVC CV 17=" + (CommandStation.Instance.prg.ProgAddress / 256 | 0b11000000).ToString(), "[DEM]");
						break;
					case 13:
						addressState = 0;
						Prog_Status.Text = "---";
						// The low byte: 1234 % 256 = 210.
						CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "X:SVC CV 18=" + (CommandStation.Instance.prg.ProgAddress % 256).ToString(), "[DEM]");
						break;
					case 14:
						addressState = 0;
						Prog_Status.Text = "---";
						CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "X:SVC CV 1=" + CommandStation.Instance.prg.ProgAddress.ToString(), "[DEM]");
						break;
					default:
						EnableControls();
						break;
				}
			}
			else
			{
				addressState = 0;
				EnableControls();
			}
		}

		/// <summary>
		/// The minimum is lowered to 0 so the bound CV_Address can hold the 0 that
		/// Address_Read_Button_Click puts in ProgAddress before the result arrives. Refresh
		/// repaints the status at once, before the command goes out.
		/// </summary>
		private void DisableControls()
		{
			progDone = false;
			CV_Write_Button.Enabled = CV_Read_Button.Enabled = Address_Read_Button.Enabled = Address_Write_Button.Enabled = false;
			CV_Address.Enabled = CV_Number.Enabled = CV_Value.Enabled = false;
			CV_Bit0.Enabled = CV_Bit1.Enabled = CV_Bit2.Enabled = CV_Bit3.Enabled = CV_Bit4.Enabled = CV_Bit5.Enabled = CV_Bit6.Enabled = CV_Bit7.Enabled = false;
			CV_Address.Minimum = 0;

			Prog_Progress.Style = ProgressBarStyle.Marquee;
			Prog_Status.Text = CommandStation.Instance.prg.ProgStatus = "---";
			Prog_Status.BackColor = System.Drawing.Color.Transparent;
			Prog_Status.ForeColor = System.Drawing.Color.RoyalBlue;
			Prog_Status.Refresh();
		}

		/// <summary>
		/// Even during import or export it still colours the status and sets progDone, because the
		/// loops wait for that flag. A sound plays only when the form is visible and the
		/// programming tab is selected. Unknown statuses are shown in orange with the error sound.
		/// </summary>
		private void EnableControls()
		{
			if (!ImExporting)
			{
				Address_Write_Button.Enabled = Address_Read_Button.Enabled = ServiceMode_Radio.Checked;
				CV_Read_Button.Enabled = ServiceMode_Radio.Checked || CommandStation.Instance.dcc.RailComCutout;
				CV_Write_Button.Enabled = true;
				CV_Address.Enabled = CV_Number.Enabled = CV_Value.Enabled = true;
				CV_Bit0.Enabled = CV_Bit1.Enabled = CV_Bit2.Enabled = CV_Bit3.Enabled = CV_Bit4.Enabled = CV_Bit5.Enabled = CV_Bit6.Enabled = CV_Bit7.Enabled = true;
			}
			// Accessory and loco addresses start at 1 (an accessory's goes out one lower). This
			// restores the minimum that DisableControls lowered.
			CV_Address.Minimum = 1;

			Prog_Progress.Style = ProgressBarStyle.Blocks;

			switch (CommandStation.Instance.prg.ProgStatus)
			{
				case "OK":
					Prog_Status.BackColor = System.Drawing.Color.Green;
					Prog_Status.ForeColor = System.Drawing.Color.White;
					if (this.Visible && Programming_Tabs.SelectedIndex == 0) SystemSounds.Asterisk.Play();
					break;
				case "SHORT !!":
					Prog_Status.BackColor = System.Drawing.Color.Transparent;
					Prog_Status.ForeColor = System.Drawing.Color.Red;
					if (this.Visible && Programming_Tabs.SelectedIndex == 0) SystemSounds.Hand.Play();
					break;
				case "FAIL":
					Prog_Status.BackColor = System.Drawing.Color.Red;
					Prog_Status.ForeColor = System.Drawing.Color.Yellow;
					if (this.Visible && Programming_Tabs.SelectedIndex == 0) SystemSounds.Hand.Play();
					break;
				case "---":
				case "NO READ":
					Prog_Status.BackColor = System.Drawing.Color.Teal;
					Prog_Status.ForeColor = System.Drawing.Color.White;
					break;
				case "BUSY":
					Prog_Status.BackColor = System.Drawing.Color.Purple;
					Prog_Status.ForeColor = System.Drawing.Color.White;
					break;
				default:
					Prog_Status.BackColor = System.Drawing.Color.Orange;
					Prog_Status.ForeColor = System.Drawing.Color.White;
					if (this.Visible && Programming_Tabs.SelectedIndex == 0) SystemSounds.Hand.Play();
					break;
			}
			progDone = true;
		}

		/// <summary>
		/// Builds e.g. "X:SVC CV 29=6", "X:POM:3 CV 29=6", or for accessory address 5 "X:ACC:4 CV
		/// 29=6". In demo mode the status is set to "OK" and the controls stay enabled, but the
		/// command is still sent.
		/// </summary>
		private void CV_Write_Button_Click(object sender, EventArgs e)
		{
			if (CommandStation.Instance.IsDemo)
			{
				CommandStation.Instance.prg.ProgStatus = "DEMO";
				CommandStation.Instance.prg.ProgStatus = "OK";
				progDone = true;
			}
			else
				DisableControls();
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "X:" + (ServiceMode_Radio.Checked ? "SVC" : (POM_Radio.Checked ? "POM:" + CV_Address.Value.ToString() : "ACC:" + (CV_Address.Value - 1).ToString())) + " CV " + CV_Number.Value.ToString() + "=" + CV_Value.Value.ToString(), "[DEM]");
		}

		/// <summary>
		/// The same form as a write with a "Q:" prefix and no value. addressState is reset so the
		/// reply takes the default path and re-enables the controls.
		/// </summary>
		private void CV_Read_Button_Click(object sender, EventArgs e)
		{
			if (CommandStation.Instance.IsDemo)
			{
				CommandStation.Instance.prg.ProgStatus = "DEMO";
				CommandStation.Instance.prg.ProgStatus = "OK";
				progDone = true;
			}
			else
			{
				addressState = 0;
				DisableControls();
			}
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:" + (ServiceMode_Radio.Checked ? "SVC" : (POM_Radio.Checked ? "POM:" + CV_Address.Value.ToString() : "ACC:" + (CV_Address.Value - 1).ToString())) + " CV " + CV_Number.Value.ToString(), "[DEM]");
		}

		/// <summary>
		/// Clears the shown address and starts the sequence at step 1 by reading CV 29. It always
		/// uses service mode.
		/// </summary>
		private void Address_Read_Button_Click(object sender, EventArgs e)
		{
			if (CommandStation.Instance.IsDemo)
			{
				CommandStation.Instance.prg.ProgStatus = "DEMO";
				CommandStation.Instance.prg.ProgStatus = "OK";
				progDone = true;
			}
			else
			{
				DisableControls();
				CommandStation.Instance.prg.ProgAddress = 0;
				this.addressState = 1;
				CommandStation.Instance.prg.ProgCV = 29;
				CommandStation.Instance.prg.ProgValue = 0;
			}
			// now read the address from the decoder
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:SVC CV 29", "[DEM]");
		}

		/// <summary>
		/// Starts at step 11 with a read of CV 29, so only bit 5 changes when it is written back.
		/// Each later step takes the address from `prg.ProgAddress` at the time it sends.
		/// </summary>
		private void Address_Write_Button_Click(object sender, EventArgs e)
		{
			if (CommandStation.Instance.IsDemo)
			{
				CommandStation.Instance.prg.ProgStatus = "DEMO";
				CommandStation.Instance.prg.ProgStatus = "OK";
				progDone = true;
			}
			else
			{
				DisableControls();
				this.addressState = 11;
				CommandStation.Instance.prg.ProgCV = 29;
				CommandStation.Instance.prg.ProgValue = 0;
			}
			// read CV 29 first
			CommandStation.Instance.WriteCOMPort(CommandStation.Instance.CommandSet + "Q:X:SVC CV 29", "[DEM]");
		}

		/// <summary>
		/// Only loco modes pass the address to the test-drive panel; in every mode the address is
		/// saved.
		/// </summary>
		private void CV_Address_ValueChanged(object sender, EventArgs e)
		{
			if (!ACC_POM_Radio.Checked)
				drive_Panel.LocoAddress = (int)CV_Address.Value;
			Program.ModuleKey.SetValue("Prog/Address", CV_Address.Value.ToString());
		}

		private void CV_Number_ValueChanged(object sender, EventArgs e)
		{
			Program.ModuleKey.SetValue("Prog/CV", CV_Number.Value.ToString());
		}

		/// <summary>
		/// Splits each line into at most three parts, so a description may itself contain
		/// semicolons: "29; 6 ;Config" gives CV 29, Value 6 and the description "Config". int.Parse
		/// accepts the spaces around numbers. Every line becomes a row, and a blank line gives CV
		/// -1.
		/// </summary>
		private List<CV_csv> ReadCVList(string FileName)
		{
			List<CV_csv> cvList = new List<CV_csv>();
			CV_csv cv;
			TextReader tr = null;
			try
			{
				tr = new StreamReader(FileName);
				string line = tr.ReadLine();
				while (line != null)
				{
					string[] pieces = line.Split(new char[] { ';' }, 3);
					cv = new CV_csv();
					if (pieces != null)
					{
						if (pieces.Length > 0 && !string.IsNullOrEmpty(pieces[0].Trim())) cv.CV = int.Parse(pieces[0]);
						if (pieces.Length > 1 && !string.IsNullOrEmpty(pieces[1].Trim())) cv.Value = int.Parse(pieces[1]);
						if (pieces.Length > 2 && !string.IsNullOrEmpty(pieces[2].Trim())) cv.Description = pieces[2];
					}
					cvList.Add(cv);
					line = tr.ReadLine();
				}
				tr.Close();
				tr.Dispose();
			}
			catch (System.Exception ex)
			{
				// A line that fails to parse stops reading and closes the file. The rows read
				// before it are still returned.
				tr?.Close();
				MessageBox.Show(ex.Message, "Error during reading CV-List file");
			}
			return cvList;
		}

		/// <summary>
		/// Each row is sent as a normal CV write. Rows with a CV outside 1 to 1024 or a value
		/// outside 0 to 255 are skipped. Each attempt waits up to 30 × 100 ms = 3 s for progDone.
		/// Only a "BUSY" status repeats the row, so a repeat count of 3 allows at most 4 attempts.
		/// </summary>
		private void ImportButton_Click(object sender, EventArgs e)
		{
			// The button has AutoCheck off and is set by hand here, from whether a run is going (Mono's
			// click toggles it already). A second click while a run is going clears it and stops the loop.
			ImportButton.Checked = !ImExporting;
			if (ImportButton.Checked)
			{
				if (importFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					ImExporting = true;
					DisableControls();
					ExportButton.Enabled = false;
					cvDescription.ForeColor = System.Drawing.Color.DarkOrange;
					foreach (CV_csv cv in ReadCVList(importFileDialog.FileName))
					{
						if (cv.CV >= 1 && cv.CV <= 1024 && cv.Value >= 0 && cv.Value <= 255)
						{
							int repeat = ServiceMode_Radio.Checked ? CommandStation.Instance.dcc.TurnoutRepeat : CommandStation.Instance.prg.POMRepeat;
							do
							{
								CV_Number.Value = cv.CV;
								CV_Value.Value = cv.Value;
								cvDescription.Text = cv.Description.Trim();
								cvDescription.Refresh();
								CV_Write_Button_Click(this, EventArgs.Empty);
								int counter = 30;
								while (!progDone && counter-- != 0)
									CommandStation.Delay(100);
								if (Prog_Status.Text != "BUSY")
									repeat = 0;
							} while (repeat-- > 0);
						}
						if (!ImportButton.Checked)
							break;
					}
					ExportButton.Enabled = true;
					cvDescription.Text = null;
					ImExporting = false;
					EnableControls();
				}
			}
			ImportButton.Checked = false;
		}

		/// <summary>
		/// The import dialog picks the list of CVs to read, and the export dialog picks where to
		/// save the results.
		/// </summary>
		private void ExportButton_Click(object sender, EventArgs e)
		{
			ExportButton.Checked = !ImExporting;
			if (ExportButton.Checked)
			{
				if (importFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					List<CV_csv> exportList = new List<CV_csv>();
					ImExporting = true;
					DisableControls();
					ImportButton.Enabled = false;
					cvDescription.ForeColor = System.Drawing.Color.LimeGreen;
					foreach (CV_csv cv in ReadCVList(importFileDialog.FileName))
					{
						// The description is always kept, so comment rows and rows with a bad CV
						// are written out as blank rows.
						CV_csv ecv = new CV_csv { Description = cv.Description };
						if (cv.CV >= 1 && cv.CV <= 1024)
						{
							int repeat = ServiceMode_Radio.Checked ? CommandStation.Instance.dcc.TurnoutRepeat : CommandStation.Instance.prg.POMRepeat;
							do
							{
								CV_Number.Value = cv.CV;
								CV_Value.Value = 0;
								cvDescription.Text = cv.Description.Trim();
								cvDescription.Refresh();
								CV_Read_Button_Click(this, EventArgs.Empty);
								int counter = 30;
								// A "NO READ" status keeps the loop waiting after progDone until
								// the 3 s run out, while "BUSY" triggers another attempt. A value
								// is kept only when the final status is "OK"; otherwise it is
								// stored as -1, which import later skips.
								while (counter-- != 0)
								{
									CommandStation.Delay(100);
									if (progDone)
									{
										if (Prog_Status.Text != "BUSY")
											repeat = 0;
										if (Prog_Status.Text != "NO READ")
											break;
									}
								}
							} while (repeat-- > 0);
							ecv.CV = cv.CV;
							ecv.Value = (Prog_Status.Text == "OK") ? (int)CV_Value.Value : -1;
						}
						exportList.Add(ecv);
						if (!ExportButton.Checked)
							break;
					}
					// Nothing is written if the run was stopped by a second click or the list is
					// empty.
					if (ExportButton.Checked && exportList.Count > 0)
					{
						if (exportFileDialog.ShowDialog(this) == DialogResult.OK)
						{
							try
							{
								TextWriter tr = new StreamWriter(exportFileDialog.FileName);
								foreach (CV_csv cv in exportList)
								{
									if (cv.CV != -1)
										tr.WriteLine(string.Format("  {0,3}  ;  {1,3}  ;{2}  ", cv.CV, cv.Value, cv.Description.Trim()));
									else
										tr.WriteLine(string.Format("  {0,3}  ;  {1,3}  ;{2}  ", "   ", "   ", cv.Description.Trim()));
								}
								tr.Flush();
								tr.Close();
								tr.Dispose();
							}
							catch (System.Exception ex)
							{
								MessageBox.Show(ex.Message, "Error during CV export");
							}
						}
					}
					ImportButton.Enabled = true;
					cvDescription.Text = null;
					ImExporting = false;
					EnableControls();
				}
			}
			ExportButton.Checked = false;
		}

		/// <summary>
		/// Forwards the expert-tab packet radios to the base handler.
		/// </summary>
		private void Radios_CheckedChanged(object sender, EventArgs e)
		{
			Radio_CheckedChanged(sender, e);
		}
		#endregion

		#region Windows Form Designer generated code

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Binds the CV, address, value, status and settings controls to `prg` properties and sets
		/// their limits, e.g. CV 1 to 1024 and value 0 to 255.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Programming_Props));
			this.Programming_Tabs = new System.Windows.Forms.TabControl();
			this.Programming_Tab = new System.Windows.Forms.TabPage();
			this.ImportButton = new System.Windows.Forms.RadioButton();
			this.ExportButton = new System.Windows.Forms.RadioButton();
			this.cvDescription = new System.Windows.Forms.Label();
			this.Prog_Status = new System.Windows.Forms.Label();
			this.programmerBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label12 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.Prog_Progress = new System.Windows.Forms.ProgressBar();
			this.CV_Write_Button = new System.Windows.Forms.Button();
			this.CV_Read_Button = new System.Windows.Forms.Button();
			this.Address_Write_Button = new System.Windows.Forms.Button();
			this.Address_Read_Button = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CV_Bit7 = new System.Windows.Forms.CheckBox();
			this.CV_Bit6 = new System.Windows.Forms.CheckBox();
			this.CV_Bit5 = new System.Windows.Forms.CheckBox();
			this.CV_Bit4 = new System.Windows.Forms.CheckBox();
			this.CV_Bit3 = new System.Windows.Forms.CheckBox();
			this.CV_Bit2 = new System.Windows.Forms.CheckBox();
			this.CV_Bit1 = new System.Windows.Forms.CheckBox();
			this.CV_Bit0 = new System.Windows.Forms.CheckBox();
			this.CV_Value = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.CV_Number = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.CV_Address = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.modeGroup = new System.Windows.Forms.GroupBox();
			this.ACC_POM_Radio = new System.Windows.Forms.RadioButton();
			this.ServiceMode_Radio = new System.Windows.Forms.RadioButton();
			this.POM_Radio = new System.Windows.Forms.RadioButton();
			this.Test_Drive_Tab = new System.Windows.Forms.TabPage();
			this.drive_Panel = new Drive_Panel();
			this.Settings_Tab = new System.Windows.Forms.TabPage();
			this.POMPRepeatCount = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.Short_Delay = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.Max_Current = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.Ack_Delta = new System.Windows.Forms.NumericUpDown();
			this.label17 = new System.Windows.Forms.Label();
			this.Expert_Tab = new System.Windows.Forms.TabPage();
			this.radioRESET = new System.Windows.Forms.RadioButton();
			this.radioIDLE = new System.Windows.Forms.RadioButton();
			this.TurnoutBaseLabel = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.PowerStable_Delay = new System.Windows.Forms.NumericUpDown();
			this.label30 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.Switchover_Delay = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.Reset_Cont = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.Preambles = new System.Windows.Forms.NumericUpDown();
			this.Programming_Packets = new System.Windows.Forms.NumericUpDown();
			this.Reset_Start = new System.Windows.Forms.NumericUpDown();
			this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.MainGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).BeginInit();
			this.Button_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).BeginInit();
			this.Content_Panel.SuspendLayout();
			this.Programming_Tabs.SuspendLayout();
			this.Programming_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.programmerBindingSource)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Value)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Number)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Address)).BeginInit();
			this.modeGroup.SuspendLayout();
			this.Test_Drive_Tab.SuspendLayout();
			this.Settings_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.POMPRepeatCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Short_Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Max_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ack_Delta)).BeginInit();
			this.Expert_Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerStable_Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Switchover_Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Reset_Cont)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Preambles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Programming_Packets)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Reset_Start)).BeginInit();
			this.SuspendLayout();
			// 
			// MainGroup
			// 
			this.MainGroup.Controls.Add(this.Programming_Tabs);
			resources.ApplyResources(this.MainGroup, "MainGroup");
			// 
			// Button_Panel
			// 
			resources.ApplyResources(this.Button_Panel, "Button_Panel");
			// 
			// Apply_Button
			// 
			this.Apply_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.Apply_Button.FlatAppearance.BorderSize = 0;
			this.Apply_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Apply_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			resources.ApplyResources(this.Apply_Button, "Apply_Button");
			this.TheTooltip.SetToolTip(this.Apply_Button, resources.GetString("Apply_Button.ToolTip"));
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.Cancel_Button.FlatAppearance.BorderSize = 0;
			this.Cancel_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Cancel_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
			// 
			// Property_Image
			// 
			resources.ApplyResources(this.Property_Image, "Property_Image");
			// 
			// Content_Panel
			// 
			resources.ApplyResources(this.Content_Panel, "Content_Panel");
			// 
			// CheckBoxImageList
			// 
			this.CheckBoxImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CheckBoxImageList.ImageStream")));
			this.CheckBoxImageList.Images.SetKeyName(0, "switch3_off.png");
			this.CheckBoxImageList.Images.SetKeyName(1, "switch3_on.png");
			// 
			// RadioImageList
			// 
			this.RadioImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RadioImageList.ImageStream")));
			this.RadioImageList.Images.SetKeyName(0, "switch4_off.png");
			this.RadioImageList.Images.SetKeyName(1, "switch4_on.png");
			// 
			// Programming_Tabs
			// 
			this.Programming_Tabs.Controls.Add(this.Programming_Tab);
			this.Programming_Tabs.Controls.Add(this.Test_Drive_Tab);
			this.Programming_Tabs.Controls.Add(this.Settings_Tab);
			this.Programming_Tabs.Controls.Add(this.Expert_Tab);
			resources.ApplyResources(this.Programming_Tabs, "Programming_Tabs");
			this.Programming_Tabs.Name = "Programming_Tabs";
			this.Programming_Tabs.SelectedIndex = 0;
			// 
			// Programming_Tab
			// 
			this.Programming_Tab.Controls.Add(this.ImportButton);
			this.Programming_Tab.Controls.Add(this.ExportButton);
			this.Programming_Tab.Controls.Add(this.cvDescription);
			this.Programming_Tab.Controls.Add(this.Prog_Status);
			this.Programming_Tab.Controls.Add(this.label12);
			this.Programming_Tab.Controls.Add(this.label24);
			this.Programming_Tab.Controls.Add(this.label25);
			this.Programming_Tab.Controls.Add(this.Prog_Progress);
			this.Programming_Tab.Controls.Add(this.CV_Write_Button);
			this.Programming_Tab.Controls.Add(this.CV_Read_Button);
			this.Programming_Tab.Controls.Add(this.Address_Write_Button);
			this.Programming_Tab.Controls.Add(this.Address_Read_Button);
			this.Programming_Tab.Controls.Add(this.groupBox2);
			this.Programming_Tab.Controls.Add(this.CV_Address);
			this.Programming_Tab.Controls.Add(this.label1);
			this.Programming_Tab.Controls.Add(this.modeGroup);
			resources.ApplyResources(this.Programming_Tab, "Programming_Tab");
			this.Programming_Tab.Name = "Programming_Tab";
			this.Programming_Tab.UseVisualStyleBackColor = true;
			// 
			// ImportButton
			// 
			resources.ApplyResources(this.ImportButton, "ImportButton");
			this.ImportButton.AutoCheck = false;
			this.ImportButton.FlatAppearance.BorderSize = 0;
			this.ImportButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkOrange;
			this.ImportButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.ImportButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			this.ImportButton.Image = SolriRo_Properties.Resources.import_flat_orange;
			this.ImportButton.Name = "ImportButton";
			this.TheTooltip.SetToolTip(this.ImportButton, resources.GetString("ImportButton.ToolTip"));
			this.ImportButton.UseVisualStyleBackColor = false;
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// ExportButton
			// 
			resources.ApplyResources(this.ExportButton, "ExportButton");
			this.ExportButton.AutoCheck = false;
			this.ExportButton.FlatAppearance.BorderSize = 0;
			this.ExportButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.DarkOrange;
			this.ExportButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.ExportButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			this.ExportButton.Image = SolriRo_Properties.Resources.export_flat_green;
			this.ExportButton.Name = "ExportButton";
			this.TheTooltip.SetToolTip(this.ExportButton, resources.GetString("ExportButton.ToolTip"));
			this.ExportButton.UseVisualStyleBackColor = false;
			this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
			// 
			// cvDescription
			// 
			resources.ApplyResources(this.cvDescription, "cvDescription");
			this.cvDescription.Name = "cvDescription";
			this.cvDescription.Tag = "UPDATE";
			// 
			// Prog_Status
			// 
			this.Prog_Status.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.programmerBindingSource, "ProgStatus", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Prog_Status, "Prog_Status");
			this.Prog_Status.Name = "Prog_Status";
			// 
			// programmerBindingSource
			// 
			this.programmerBindingSource.DataSource = typeof(Programmer);
			// 
			// label12
			// 
			this.label12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommandStationBindingSource, "Prog_Current", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label12.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.label12.Tag = "Update";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// Prog_Progress
			// 
			resources.ApplyResources(this.Prog_Progress, "Prog_Progress");
			this.Prog_Progress.MarqueeAnimationSpeed = 25;
			this.Prog_Progress.Name = "Prog_Progress";
			// 
			// CV_Write_Button
			// 
			this.CV_Write_Button.FlatAppearance.BorderSize = 0;
			this.CV_Write_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.CV_Write_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			resources.ApplyResources(this.CV_Write_Button, "CV_Write_Button");
			this.CV_Write_Button.Image = SolriRo_Properties.Resources.cpu_flash;
			this.CV_Write_Button.Name = "CV_Write_Button";
			this.TheTooltip.SetToolTip(this.CV_Write_Button, resources.GetString("CV_Write_Button.ToolTip"));
			this.CV_Write_Button.UseVisualStyleBackColor = true;
			this.CV_Write_Button.Click += new System.EventHandler(this.CV_Write_Button_Click);
			// 
			// CV_Read_Button
			// 
			this.CV_Read_Button.FlatAppearance.BorderSize = 0;
			this.CV_Read_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.CV_Read_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			resources.ApplyResources(this.CV_Read_Button, "CV_Read_Button");
			this.CV_Read_Button.Image = SolriRo_Properties.Resources.cpu_out;
			this.CV_Read_Button.Name = "CV_Read_Button";
			this.TheTooltip.SetToolTip(this.CV_Read_Button, resources.GetString("CV_Read_Button.ToolTip"));
			this.CV_Read_Button.UseVisualStyleBackColor = true;
			this.CV_Read_Button.Click += new System.EventHandler(this.CV_Read_Button_Click);
			// 
			// Address_Write_Button
			// 
			this.Address_Write_Button.FlatAppearance.BorderSize = 0;
			this.Address_Write_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Address_Write_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			resources.ApplyResources(this.Address_Write_Button, "Address_Write_Button");
			this.Address_Write_Button.Image = SolriRo_Properties.Resources.cpu_flash;
			this.Address_Write_Button.Name = "Address_Write_Button";
			this.TheTooltip.SetToolTip(this.Address_Write_Button, resources.GetString("Address_Write_Button.ToolTip"));
			this.Address_Write_Button.UseVisualStyleBackColor = true;
			this.Address_Write_Button.Click += new System.EventHandler(this.Address_Write_Button_Click);
			// 
			// Address_Read_Button
			// 
			this.Address_Read_Button.FlatAppearance.BorderSize = 0;
			this.Address_Read_Button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
			this.Address_Read_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(229, 241, 251);
			resources.ApplyResources(this.Address_Read_Button, "Address_Read_Button");
			this.Address_Read_Button.Image = SolriRo_Properties.Resources.cpu_out;
			this.Address_Read_Button.Name = "Address_Read_Button";
			this.TheTooltip.SetToolTip(this.Address_Read_Button, resources.GetString("Address_Read_Button.ToolTip"));
			this.Address_Read_Button.UseVisualStyleBackColor = true;
			this.Address_Read_Button.Click += new System.EventHandler(this.Address_Read_Button_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label26);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.CV_Bit7);
			this.groupBox2.Controls.Add(this.CV_Bit6);
			this.groupBox2.Controls.Add(this.CV_Bit5);
			this.groupBox2.Controls.Add(this.CV_Bit4);
			this.groupBox2.Controls.Add(this.CV_Bit3);
			this.groupBox2.Controls.Add(this.CV_Bit2);
			this.groupBox2.Controls.Add(this.CV_Bit1);
			this.groupBox2.Controls.Add(this.CV_Bit0);
			this.groupBox2.Controls.Add(this.CV_Value);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.CV_Number);
			this.groupBox2.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			this.label26.Tag = "NotDirty";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.label11.Tag = "NotDirty";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.Tag = "NotDirty";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.Tag = "NotDirty";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.Tag = "NotDirty";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.Tag = "NotDirty";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.Tag = "NotDirty";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.Tag = "NotDirty";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.Tag = "NotDirty";
			// 
			// CV_Bit7
			// 
			resources.ApplyResources(this.CV_Bit7, "CV_Bit7");
			this.CV_Bit7.Name = "CV_Bit7";
			this.CV_Bit7.Tag = "NotDirty";
			this.CV_Bit7.UseVisualStyleBackColor = true;
			this.CV_Bit7.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit6
			// 
			resources.ApplyResources(this.CV_Bit6, "CV_Bit6");
			this.CV_Bit6.Name = "CV_Bit6";
			this.CV_Bit6.Tag = "NotDirty";
			this.CV_Bit6.UseVisualStyleBackColor = true;
			this.CV_Bit6.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit5
			// 
			resources.ApplyResources(this.CV_Bit5, "CV_Bit5");
			this.CV_Bit5.Name = "CV_Bit5";
			this.CV_Bit5.Tag = "NotDirty";
			this.CV_Bit5.UseVisualStyleBackColor = true;
			this.CV_Bit5.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit4
			// 
			resources.ApplyResources(this.CV_Bit4, "CV_Bit4");
			this.CV_Bit4.Name = "CV_Bit4";
			this.CV_Bit4.Tag = "NotDirty";
			this.CV_Bit4.UseVisualStyleBackColor = true;
			this.CV_Bit4.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit3
			// 
			resources.ApplyResources(this.CV_Bit3, "CV_Bit3");
			this.CV_Bit3.Name = "CV_Bit3";
			this.CV_Bit3.Tag = "NotDirty";
			this.CV_Bit3.UseVisualStyleBackColor = true;
			this.CV_Bit3.CheckStateChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit2
			// 
			resources.ApplyResources(this.CV_Bit2, "CV_Bit2");
			this.CV_Bit2.Name = "CV_Bit2";
			this.CV_Bit2.Tag = "NotDirty";
			this.CV_Bit2.UseVisualStyleBackColor = true;
			this.CV_Bit2.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit1
			// 
			resources.ApplyResources(this.CV_Bit1, "CV_Bit1");
			this.CV_Bit1.Name = "CV_Bit1";
			this.CV_Bit1.Tag = "NotDirty";
			this.CV_Bit1.UseVisualStyleBackColor = true;
			this.CV_Bit1.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Bit0
			// 
			resources.ApplyResources(this.CV_Bit0, "CV_Bit0");
			this.CV_Bit0.Name = "CV_Bit0";
			this.CV_Bit0.Tag = "NotDirty";
			this.CV_Bit0.UseVisualStyleBackColor = true;
			this.CV_Bit0.CheckedChanged += new System.EventHandler(this.CV_Bit_CheckedChanged);
			// 
			// CV_Value
			// 
			this.CV_Value.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ProgValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.CV_Value, "CV_Value");
			this.CV_Value.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.CV_Value.Name = "CV_Value";
			this.CV_Value.Tag = "UpdateNotDirty";
			this.CV_Value.ValueChanged += new System.EventHandler(this.CV_Value_ValueChanged);
			this.CV_Value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CV_Value_KeyUp);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// CV_Number
			// 
			this.CV_Number.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ProgCV", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.CV_Number, "CV_Number");
			this.CV_Number.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
			this.CV_Number.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.CV_Number.Name = "CV_Number";
			this.CV_Number.Tag = "UpdateNotDirty";
			this.CV_Number.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.CV_Number.ValueChanged += new System.EventHandler(this.CV_Number_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// CV_Address
			// 
			this.CV_Address.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ProgAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.CV_Address, "CV_Address");
			this.CV_Address.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.CV_Address.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.CV_Address.Name = "CV_Address";
			this.CV_Address.Tag = "UpdateNotDirty";
			this.TheTooltip.SetToolTip(this.CV_Address, resources.GetString("CV_Address.ToolTip"));
			this.CV_Address.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.CV_Address.ValueChanged += new System.EventHandler(this.CV_Address_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// modeGroup
			// 
			this.modeGroup.Controls.Add(this.ACC_POM_Radio);
			this.modeGroup.Controls.Add(this.ServiceMode_Radio);
			this.modeGroup.Controls.Add(this.POM_Radio);
			resources.ApplyResources(this.modeGroup, "modeGroup");
			this.modeGroup.Name = "modeGroup";
			this.modeGroup.TabStop = false;
			// 
			// ACC_POM_Radio
			// 
			resources.ApplyResources(this.ACC_POM_Radio, "ACC_POM_Radio");
			this.ACC_POM_Radio.FlatAppearance.BorderSize = 0;
			this.ACC_POM_Radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.ACC_POM_Radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.ACC_POM_Radio.ImageList = this.RadioImageList;
			this.ACC_POM_Radio.Name = "ACC_POM_Radio";
			this.TheTooltip.SetToolTip(this.ACC_POM_Radio, resources.GetString("ACC_POM_Radio.ToolTip"));
			this.ACC_POM_Radio.UseVisualStyleBackColor = true;
			this.ACC_POM_Radio.CheckedChanged += new System.EventHandler(this.POM_Radio_CheckedChanged);
			// 
			// ServiceMode_Radio
			// 
			resources.ApplyResources(this.ServiceMode_Radio, "ServiceMode_Radio");
			this.ServiceMode_Radio.Checked = true;
			this.ServiceMode_Radio.FlatAppearance.BorderSize = 0;
			this.ServiceMode_Radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.ServiceMode_Radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.ServiceMode_Radio.ImageList = this.RadioImageList;
			this.ServiceMode_Radio.Name = "ServiceMode_Radio";
			this.ServiceMode_Radio.TabStop = true;
			this.TheTooltip.SetToolTip(this.ServiceMode_Radio, resources.GetString("ServiceMode_Radio.ToolTip"));
			this.ServiceMode_Radio.UseVisualStyleBackColor = true;
			this.ServiceMode_Radio.CheckedChanged += new System.EventHandler(this.POM_Radio_CheckedChanged);
			// 
			// POM_Radio
			// 
			resources.ApplyResources(this.POM_Radio, "POM_Radio");
			this.POM_Radio.FlatAppearance.BorderSize = 0;
			this.POM_Radio.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.POM_Radio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.POM_Radio.ImageList = this.RadioImageList;
			this.POM_Radio.Name = "POM_Radio";
			this.TheTooltip.SetToolTip(this.POM_Radio, resources.GetString("POM_Radio.ToolTip"));
			this.POM_Radio.UseVisualStyleBackColor = true;
			this.POM_Radio.CheckedChanged += new System.EventHandler(this.POM_Radio_CheckedChanged);
			// 
			// Test_Drive_Tab
			// 
			this.Test_Drive_Tab.Controls.Add(this.drive_Panel);
			resources.ApplyResources(this.Test_Drive_Tab, "Test_Drive_Tab");
			this.Test_Drive_Tab.Name = "Test_Drive_Tab";
			this.Test_Drive_Tab.UseVisualStyleBackColor = true;
			// 
			// drive_Panel
			// 
			this.drive_Panel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.drive_Panel, "drive_Panel");
			this.drive_Panel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.drive_Panel.LocoAddress = 3;
			this.drive_Panel.Name = "drive_Panel";
			this.drive_Panel.Tag = "DR5000-Rijden met loc: ";
			// 
			// Settings_Tab
			// 
			this.Settings_Tab.Controls.Add(this.POMPRepeatCount);
			this.Settings_Tab.Controls.Add(this.label23);
			this.Settings_Tab.Controls.Add(this.label22);
			this.Settings_Tab.Controls.Add(this.label21);
			this.Settings_Tab.Controls.Add(this.label20);
			this.Settings_Tab.Controls.Add(this.Short_Delay);
			this.Settings_Tab.Controls.Add(this.label19);
			this.Settings_Tab.Controls.Add(this.Max_Current);
			this.Settings_Tab.Controls.Add(this.label18);
			this.Settings_Tab.Controls.Add(this.Ack_Delta);
			this.Settings_Tab.Controls.Add(this.label17);
			resources.ApplyResources(this.Settings_Tab, "Settings_Tab");
			this.Settings_Tab.Name = "Settings_Tab";
			this.Settings_Tab.UseVisualStyleBackColor = true;
			// 
			// POMPRepeatCount
			// 
			this.POMPRepeatCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "POMRepeat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.POMPRepeatCount, "POMPRepeatCount");
			this.POMPRepeatCount.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
			this.POMPRepeatCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.POMPRepeatCount.Name = "POMPRepeatCount";
			this.POMPRepeatCount.Tag = "Update";
			this.POMPRepeatCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// Short_Delay
			// 
			this.Short_Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ShortCircuitDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Short_Delay, "Short_Delay");
			this.Short_Delay.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Short_Delay.Name = "Short_Delay";
			this.Short_Delay.Tag = "Update";
			this.Short_Delay.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// Max_Current
			// 
			this.Max_Current.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "MaxTrackCurrent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Max_Current, "Max_Current");
			this.Max_Current.Maximum = new decimal(new int[] { 800, 0, 0, 0 });
			this.Max_Current.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.Max_Current.Name = "Max_Current";
			this.Max_Current.Tag = "Update";
			this.Max_Current.Value = new decimal(new int[] { 500, 0, 0, 0 });
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// Ack_Delta
			// 
			this.Ack_Delta.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "AckDeltaCurrent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Ack_Delta, "Ack_Delta");
			this.Ack_Delta.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Ack_Delta.Name = "Ack_Delta";
			this.Ack_Delta.Tag = "Update";
			this.Ack_Delta.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// Expert_Tab
			// 
			this.Expert_Tab.Controls.Add(this.radioRESET);
			this.Expert_Tab.Controls.Add(this.radioIDLE);
			this.Expert_Tab.Controls.Add(this.TurnoutBaseLabel);
			this.Expert_Tab.Controls.Add(this.label29);
			this.Expert_Tab.Controls.Add(this.PowerStable_Delay);
			this.Expert_Tab.Controls.Add(this.label30);
			this.Expert_Tab.Controls.Add(this.label27);
			this.Expert_Tab.Controls.Add(this.Switchover_Delay);
			this.Expert_Tab.Controls.Add(this.label28);
			this.Expert_Tab.Controls.Add(this.label15);
			this.Expert_Tab.Controls.Add(this.label14);
			this.Expert_Tab.Controls.Add(this.Reset_Cont);
			this.Expert_Tab.Controls.Add(this.label13);
			this.Expert_Tab.Controls.Add(this.label16);
			this.Expert_Tab.Controls.Add(this.Preambles);
			this.Expert_Tab.Controls.Add(this.Programming_Packets);
			this.Expert_Tab.Controls.Add(this.Reset_Start);
			resources.ApplyResources(this.Expert_Tab, "Expert_Tab");
			this.Expert_Tab.Name = "Expert_Tab";
			this.Expert_Tab.UseVisualStyleBackColor = true;
			// 
			// radioRESET
			// 
			resources.ApplyResources(this.radioRESET, "radioRESET");
			this.radioRESET.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.programmerBindingSource, "UseRESET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.radioRESET.FlatAppearance.BorderSize = 0;
			this.radioRESET.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioRESET.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioRESET.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioRESET.ForeColor = System.Drawing.Color.Black;
			this.radioRESET.ImageList = this.RadioImageList;
			this.radioRESET.Name = "radioRESET";
			this.radioRESET.Tag = "Update";
			this.TheTooltip.SetToolTip(this.radioRESET, resources.GetString("radioRESET.ToolTip"));
			this.radioRESET.UseVisualStyleBackColor = true;
			this.radioRESET.CheckedChanged += new System.EventHandler(this.Radios_CheckedChanged);
			// 
			// radioIDLE
			// 
			resources.ApplyResources(this.radioIDLE, "radioIDLE");
			this.radioIDLE.Checked = true;
			this.radioIDLE.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.programmerBindingSource, "UseIDLE", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.radioIDLE.FlatAppearance.BorderSize = 0;
			this.radioIDLE.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioIDLE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioIDLE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioIDLE.ForeColor = System.Drawing.Color.Black;
			this.radioIDLE.ImageList = this.RadioImageList;
			this.radioIDLE.Name = "radioIDLE";
			this.radioIDLE.TabStop = true;
			this.radioIDLE.Tag = "Update";
			this.TheTooltip.SetToolTip(this.radioIDLE, resources.GetString("radioIDLE.ToolTip"));
			this.radioIDLE.UseVisualStyleBackColor = true;
			this.radioIDLE.CheckedChanged += new System.EventHandler(this.Radios_CheckedChanged);
			// 
			// TurnoutBaseLabel
			// 
			resources.ApplyResources(this.TurnoutBaseLabel, "TurnoutBaseLabel");
			this.TurnoutBaseLabel.Name = "TurnoutBaseLabel";
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// PowerStable_Delay
			// 
			this.PowerStable_Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "PowerStableDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.PowerStable_Delay, "PowerStable_Delay");
			this.PowerStable_Delay.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.PowerStable_Delay.Minimum = new decimal(new int[] { 250, 0, 0, 0 });
			this.PowerStable_Delay.Name = "PowerStable_Delay";
			this.PowerStable_Delay.Tag = "Update";
			this.TheTooltip.SetToolTip(this.PowerStable_Delay, resources.GetString("PowerStable_Delay.ToolTip"));
			this.PowerStable_Delay.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// Switchover_Delay
			// 
			this.Switchover_Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "SwitchOverDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Switchover_Delay, "Switchover_Delay");
			this.Switchover_Delay.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.Switchover_Delay.Name = "Switchover_Delay";
			this.Switchover_Delay.Tag = "Update";
			this.TheTooltip.SetToolTip(this.Switchover_Delay, resources.GetString("Switchover_Delay.ToolTip"));
			this.Switchover_Delay.Value = new decimal(new int[] { 250, 0, 0, 0 });
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// Reset_Cont
			// 
			this.Reset_Cont.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ResetPacketsContinue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Reset_Cont, "Reset_Cont");
			this.Reset_Cont.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
			this.Reset_Cont.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Reset_Cont.Name = "Reset_Cont";
			this.Reset_Cont.Tag = "Update";
			this.Reset_Cont.Value = new decimal(new int[] { 7, 0, 0, 0 });
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// Preambles
			// 
			this.Preambles.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "PreambleBits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Preambles, "Preambles");
			this.Preambles.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.Preambles.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.Preambles.Name = "Preambles";
			this.Preambles.Tag = "Update";
			this.Preambles.Value = new decimal(new int[] { 14, 0, 0, 0 });
			// 
			// Programming_Packets
			// 
			this.Programming_Packets.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ProgrammingPackets", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Programming_Packets, "Programming_Packets");
			this.Programming_Packets.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
			this.Programming_Packets.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Programming_Packets.Name = "Programming_Packets";
			this.Programming_Packets.Tag = "Update";
			this.Programming_Packets.Value = new decimal(new int[] { 7, 0, 0, 0 });
			// 
			// Reset_Start
			// 
			this.Reset_Start.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.programmerBindingSource, "ResetPacketsStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.Reset_Start, "Reset_Start");
			this.Reset_Start.Maximum = new decimal(new int[] { 55, 0, 0, 0 });
			this.Reset_Start.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.Reset_Start.Name = "Reset_Start";
			this.Reset_Start.Tag = "Update";
			this.Reset_Start.Value = new decimal(new int[] { 25, 0, 0, 0 });
			// 
			// importFileDialog
			// 
			this.importFileDialog.DefaultExt = "csv";
			this.importFileDialog.FileName = "YD7001-CV-List.csv";
			resources.ApplyResources(this.importFileDialog, "importFileDialog");
			this.importFileDialog.RestoreDirectory = true;
			// 
			// exportFileDialog
			// 
			this.exportFileDialog.DefaultExt = "csv";
			this.exportFileDialog.FileName = "YD7001-CV-List.csv";
			resources.ApplyResources(this.exportFileDialog, "exportFileDialog");
			this.exportFileDialog.RestoreDirectory = true;
			// 
			// Programming_Props
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "Programming_Props";
			this.MainGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CommandStationBindingSource)).EndInit();
			this.Button_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Property_Image)).EndInit();
			this.Content_Panel.ResumeLayout(false);
			this.Programming_Tabs.ResumeLayout(false);
			this.Programming_Tab.ResumeLayout(false);
			this.Programming_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.programmerBindingSource)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CV_Value)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Number)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CV_Address)).EndInit();
			this.modeGroup.ResumeLayout(false);
			this.modeGroup.PerformLayout();
			this.Test_Drive_Tab.ResumeLayout(false);
			this.Settings_Tab.ResumeLayout(false);
			this.Settings_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.POMPRepeatCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Short_Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Max_Current)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ack_Delta)).EndInit();
			this.Expert_Tab.ResumeLayout(false);
			this.Expert_Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PowerStable_Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Switchover_Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Reset_Cont)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Preambles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Programming_Packets)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Reset_Start)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl Programming_Tabs;
		private System.Windows.Forms.TabPage Programming_Tab;
		private System.Windows.Forms.TabPage Settings_Tab;
		private System.Windows.Forms.GroupBox modeGroup;
		private System.Windows.Forms.RadioButton ServiceMode_Radio;
		private System.Windows.Forms.RadioButton POM_Radio;
		private System.Windows.Forms.Button CV_Write_Button;
		private System.Windows.Forms.Button CV_Read_Button;
		private System.Windows.Forms.Button Address_Write_Button;
		private System.Windows.Forms.Button Address_Read_Button;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown CV_Value;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown CV_Number;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown CV_Address;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox CV_Bit7;
		private System.Windows.Forms.CheckBox CV_Bit6;
		private System.Windows.Forms.CheckBox CV_Bit5;
		private System.Windows.Forms.CheckBox CV_Bit4;
		private System.Windows.Forms.CheckBox CV_Bit3;
		private System.Windows.Forms.CheckBox CV_Bit2;
		private System.Windows.Forms.CheckBox CV_Bit1;
		private System.Windows.Forms.CheckBox CV_Bit0;
		private System.Windows.Forms.ProgressBar Prog_Progress;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown Short_Delay;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.NumericUpDown Max_Current;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown Ack_Delta;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown Reset_Cont;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown Programming_Packets;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown Reset_Start;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown Preambles;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown POMPRepeatCount;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabPage Test_Drive_Tab;
		private Drive_Panel drive_Panel;
		private System.Windows.Forms.BindingSource programmerBindingSource;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label Prog_Status;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label cvDescription;
		private System.Windows.Forms.OpenFileDialog importFileDialog;
		private System.Windows.Forms.SaveFileDialog exportFileDialog;
		private System.Windows.Forms.RadioButton ExportButton;
		private System.Windows.Forms.RadioButton ImportButton;
		private System.Windows.Forms.RadioButton ACC_POM_Radio;
		private System.Windows.Forms.TabPage Expert_Tab;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.NumericUpDown PowerStable_Delay;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.NumericUpDown Switchover_Delay;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.RadioButton radioRESET;
		private System.Windows.Forms.RadioButton radioIDLE;
		private System.Windows.Forms.Label TurnoutBaseLabel;

		#endregion
	}
}
