/*
 * Three ReoGrid dropdown cell types, each hosting a filterable grid control as its dropdown panel
 * and writing the row the user double-clicks back into the cell that owns it. Each constructor
 * builds its control from the candidate list, sizes the panel, and hands the control its
 * double-click handler. That handler reads the selection, sets Cell.Data, closes the panel with
 * PullUp, stores SelectedItem and raises SelectedItemChanged. The parts variant also records the
 * first column of the chosen row in SelectKey.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using unvell.ReoGrid.Events;
using unvell.ReoGrid;
using unvell.ReoGrid.Rendering;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;

namespace PurchaseOrderCreater
{
    internal class AutoCompeleteDropListSize : DropdownCell
    {
        private DataSizeControl dataGrid;
        public Object SelectedItem;
        public EventHandler SelectedItemChanged;

        public AutoCompeleteDropListSize(BindingList<CsvSteel> candidates)
        {
            this.dataGrid = new DataSizeControl(candidates);
            // The grid control becomes the content of the dropdown panel, so the size and filter
            // UI appear inside the cell's dropdown.
            DropdownControl = this.dataGrid;
            MinimumDropdownWidth = 400;
            DropdownPanelHeight = 250;
            DropdownClosed += AutoCompeleteDropList_DropdownClosed;
            // A double-click is the only path that commits a value; closing the dropdown any other
            // way leaves Cell.Data unchanged, because both close-related handlers below are empty.
            this.dataGrid.SetEventHandler(DataGridViewDoubleClick);
        }

        /// <summary>
        /// The override has an empty body, so the base class's lost-focus handling does not run for
        /// this cell.
        /// </summary>
        protected override void OnDropdownControlLostFocus()
        {
        }

        private void AutoCompeleteDropList_DropdownClosed(object sender, EventArgs e)
        {
        }

        private void DataGridViewDoubleClick(object sender, EventArgs e)
        {
            // GetSelectedItem indexes SelectedCells[0] directly, so this handler expects a
            // selected cell at the moment of the double-click.
            String item = this.dataGrid.GetSelectedItem();
            this.Cell.Data = item;
            // The panel is closed before SelectedItem is set and SelectedItemChanged is raised.
            PullUp();
            SelectedItem = item;
            // SelectedItemChanged is a public delegate field rather than an event, so it is
            // invoked here with this cell as sender and null event args.
            SelectedItemChanged?.Invoke(this, null);
        }
    }
    class AutoCompeleteDropListMateral : DropdownCell
    {
        private MateralControl dataGrid;
        public Object SelectedItem;
        public EventHandler SelectedItemChanged;
        public AutoCompeleteDropListMateral(List<String> candidates)
        {
            this.dataGrid = new MateralControl(candidates);
            DropdownControl = this.dataGrid;
            MinimumDropdownWidth = 200;
            DropdownPanelHeight = 250;
            DropdownClosed += AutoCompeleteDropList_DropdownClosed;
            this.dataGrid.SetEventHandler(DataGridViewDoubleClick);
        }

        protected override void OnDropdownControlLostFocus()
        {
        }

        private void AutoCompeleteDropList_DropdownClosed(object sender, EventArgs e)
        {
        }

        private void DataGridViewDoubleClick(object sender, EventArgs e)
        {
            String item = this.dataGrid.GetSelectedItem();
            this.Cell.Data = item;
            PullUp();
            SelectedItem = item;
            SelectedItemChanged?.Invoke(this, null);
        }
    }

    internal class AutoCompeleteDropList : DropdownCell
    {
        private DataMarkControl dataGrid;
        public Object SelectedItem;
        public EventHandler SelectedItemChanged;
        /// <summary>
        /// Starts empty and holds the 注文マーク value of the last double-clicked row. GetSelectedKey
        /// returns null when no cell is selected.
        /// </summary>
        public String SelectKey = "";
        public AutoCompeleteDropList(BindingList<CsvParts> candidates, bool isDataMark)
        {
            this.dataGrid = new DataMarkControl(candidates, isDataMark);
            DropdownControl = this.dataGrid;
            MinimumDropdownWidth = 800;
            DropdownPanelHeight = 400;
            DropdownClosed += AutoCompeleteDropList_DropdownClosed;
            this.dataGrid.SetEventHandler(DataGridViewDoubleClick);
        }

        protected override void OnDropdownControlLostFocus()
        {
        }

        private void AutoCompeleteDropList_DropdownClosed(object sender, EventArgs e)
        {
        }

        private void DataGridViewDoubleClick(object sender, EventArgs e)
        {
            // Unlike the other two cell types, the item is a composed summary of several columns
            // built by DataMarkControl. SelectKey is read before PullUp closes the panel.
            String item = this.dataGrid.GetSelectedItem();
            this.Cell.Data = item;
            SelectKey = this.dataGrid.GetSelectedKey();
            PullUp();
            SelectedItem = item;
            SelectedItemChanged?.Invoke(this, null);
        }
    }
}
