using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace PurchaseOrderCreater
{
    public static class ListBoxExtension
    {
        public static void MoveSelectedItemUp(this ListBox listBox)
        {
            _MoveSelectedItem(listBox, -1);
        }

        public static void MoveSelectedItemDown(this ListBox listBox)
        {
            _MoveSelectedItem(listBox, 1);
        }

        private static void _MoveSelectedItem(ListBox listBox, int direction)
        {
            if (listBox.SelectedItem == null || listBox.SelectedIndex < 0)
            {
                return;// No selected item - nothing to do
            }
               
            // Calculate new index using move direction
            int newIndex = listBox.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= listBox.Items.Count)
            {
                return;// Index out of range - nothing to do
            }
              
            object selected = listBox.SelectedItem;
            CheckedListBox checkBox = listBox as CheckedListBox;
            CheckState checkstate = CheckState.Unchecked;
            if(checkBox != null)
            {
                checkstate = checkBox.GetItemCheckState(checkBox.SelectedIndex);
            }

            // Removing removable element
            listBox.Items.RemoveAt(listBox.SelectedIndex);
            // Insert it in new position
            listBox.Items.Insert(newIndex, selected);
            // Restore selection
            listBox.SetSelected(newIndex, true);
            if(checkBox != null)
            {
                checkBox.SetItemCheckState(newIndex, checkstate);
            }
        }
    }
}
