/*
 * Handles the form's events for loading a size-reference CSV, taking dropped files, editing and
 * saving a part-name page-order list, and starting output. A size-reference file can come from the
 * button's dialog or from a drop on its text box. Both paths clear mapSymble2Size and then call
 * ReadSizeRefenceFile, which fills that map from product symbol to size. A drop on the file text
 * box or on the grid sets textBoxFile and sCadFileName and then calls StartProcess, in that order.
 * The page-order list box is edited in place and written to disk only when its save button is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PurchaseOrderCreater
{
    public partial class Form1 : Form
    {
        private void buttonSizeRefence_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "サイズ参照ファイルを選択してください";
            openFileDialog.Filter = "Csv Files  (*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Clearing before reading matters because ReadSizeRefenceFile only adds symbols
                // that are not already present. Without the clear, entries from a previous file
                // would stay and win over the new file's values.
                mapSymble2Size.Clear();
                // ファイルフルファイル名(フルパス)
                textBoxSizeRef.Text = openFileDialog.FileName;

                ReadSizeRefenceFile(openFileDialog.FileName);
            }
        }

        private void ReadSizeRefenceFile(string filename)
        {
            // The whole file is read at once as Shift_JIS text. A missing or unreadable file
            // throws here, and the exception reaches the calling event handler.
            var lines = File.ReadAllLines(filename, System.Text.Encoding.GetEncoding("SHIFT_JIS"));

            // bFlag stays false until the header row is found, so every line before it, such as
            // title rows, is ignored.
            bool bFlag = false;

            int iCol_Symbol = -1;
            int iCol_Size = -1;
            foreach (var line in lines)
            {
                if (!bFlag)
                {
                    // The header test is a substring match on the raw line, but the column search
                    // below needs a cell that equals each name exactly after trimming. If either
                    // name is not matched exactly, its index stays -1 and every later row is
                    // skipped.
                    if (line.Contains("製品符号") && line.Contains("寸法"))
                    {
                        bFlag = true;
                        var items = line.Split(',').Select(s => s.Trim(' ', '"'));

                        int col = 0;
                        // If a name appears in more than one header cell, the last one wins.
                        // Example: the header No,製品符号,寸法 gives iCol_Symbol 1 and iCol_Size 2.
                        foreach (var item in items)
                        {
                            if (item == "製品符号")
                            {
                                iCol_Symbol = col;
                            }
                            if (item == "寸法")
                            {
                                iCol_Size = col;
                            }
                            col++;
                        }
                    }
                }
                else
                {
                    var items = line.Split(',').Select(s => s.Trim(' ', '"')).ToArray();
                    // Rows with too few cells to reach both columns are skipped. With the indices
                    // 1 and 2 above, a row of two cells is dropped.
                    if (Math.Min(iCol_Symbol, iCol_Size) < 0 || items.Length <= Math.Max(iCol_Symbol, iCol_Size))
                    {
                        continue;
                    }
                    string sSymbol = items[iCol_Symbol];
                    string sSize = items[iCol_Size];

                    Console.WriteLine(sSymbol + "-->" + sSize);

                    // Empty symbols are skipped, and the first row for a symbol wins; a later row
                    // with the same symbol is ignored even if its size differs. Example: the rows
                    // 1,C1,H-200 and then 2,C1,H-300 leave C1 mapped to H-200.
                    if (!string.IsNullOrEmpty(sSymbol) && !mapSymble2Size.ContainsKey(sSymbol))
                    {
                        mapSymble2Size.Add(sSymbol, sSize);
                    }
                }
            }

        }

        private void textBoxSizeRef_TextChanged(object sender, EventArgs e)
        {


        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both save steps run in this order before the message appears, so if either one throws,
        /// the message is not shown.
        /// </summary>
        private void buttonDividOutput_Click(object sender, EventArgs e)
        {
            SaveResultFile_SiglePage();

            SaveMasterCsvFile();

            MessageBox.Show("ファイルを保存しました");
        }

        private void textBoxFile_DragDrop(object sender, DragEventArgs e)
        {
            // Drops that carry no file list, such as plain text, are ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) return;

            // ファイル名取得
            var data = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // When several files are dropped, only the first is used.
            textBoxFile.Text = data[0];
            sCadFileName = data[0];

            StartProcess();
        }

        private void textBoxFile_DragEnter(object sender, DragEventArgs e)
        {
            // Allowing an effect here is what lets the drop be accepted; without it, DragDrop is
            // not raised for this control.
            e.Effect = DragDropEffects.All;
        }

        private void textBoxSizeRef_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) return;

            // ファイル名取得
            var data = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            textBoxSizeRef.Text = data[0];
            // The clear comes before the read for the same reason as on the button path.
            mapSymble2Size.Clear();
            ReadSizeRefenceFile(data[0]);
        }

        private void textBoxSizeRef_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Behaves exactly like a drop on textBoxFile.
        /// </summary>
        private void reoGridControl1_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) return;

            // ファイル名取得
            var data = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            textBoxFile.Text = data[0];
            sCadFileName = data[0];

            StartProcess();
        }

        private void reoGridControl1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        private void buttonAddPartNameToPageOrder_Click(object sender, EventArgs e)
        {
            // The text is added as typed, so empty or repeated part names can enter the list.
            this.listBoxPartNameOfPageOrder.Items.Add(textBoxPartNamePageOrder.Text);
        }

        private void buttonDeletePageOrder_Click(object sender, EventArgs e)
        {

            var selIndex = listBoxPartNameOfPageOrder.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and in that case the button does
            // nothing.
            if (selIndex != -1)
            {
                listBoxPartNameOfPageOrder.Items.RemoveAt(selIndex);
            }
        }

        private void buttonSavePageOrder_Click(object sender, EventArgs e)
        {
            List<string> lines = new List<string>();
            foreach (string item in listBoxPartNameOfPageOrder.Items)
            {
                lines.Add(item);
            }

            // The path is relative to the current working directory. The file holds one part name
            // per line in list order and is overwritten on each save. If the setting folder is
            // missing, the write throws.
            File.WriteAllLines("./setting/ページ順番.txt", lines);

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            listBoxPartNameOfPageOrder.MoveSelectedItemUp();
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            listBoxPartNameOfPageOrder.MoveSelectedItemDown();
        }

        private void checkBoxPageOrder_CheckedChanged(object sender, EventArgs e)
        {

            // Uses sender rather than a named control, so one handler can serve any CheckBox. A
            // red background marks the checked state.
            var cb = (CheckBox)sender;
            if (cb.Checked)
            {
                cb.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                cb.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose, not when
            // disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
