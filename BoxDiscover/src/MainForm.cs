/*
 * Polls a DiscoverListner and mirrors its Cache into the hardware ListView once per timer tick.
 * Each DiscoverHardware object is stored in its row's Tag and matched with ==. A tick adds rows
 * for new entries, updates only the Ping cell of existing rows, and then removes rows that have no
 * cache entry. The listener is created and started on Load, cleared by the Refresh menu and
 * stopped on close. The status label shows the listener's LastUpdate and how long ago it was.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace BoxDiscover
{
    public partial class MainForm : Form
    {
        // Discover Listner
        DiscoverListner listner;

        /// <summary>
        /// MainForm
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On Load
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            ResizeView();
            // The listener lives in a field so the close handler, the Refresh menu and the timer
            // all use this one instance; Stop on close relies on Load having set it.
            listner = new DiscoverListner();
            listner.Start();
            listner.Clear();

            // Index 1 is the Name column, so rows are kept ordered by their name text as they are
            // added.
            listViewHardware.ListViewItemSorter = new DiscoverHardwareComparer(1);
        }

        /// <summary>
        /// On Closed
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            listner.Stop();
        }

        /// <summary>
        /// Display Scan
        /// </summary>
        private void DisplayScan()
        {
            listViewHardware.SuspendLayout();

            // Add new hardware
            foreach (DiscoverHardware hardware in listner.Cache)
            {
                ListViewItem item_view = null;
                // Each cache entry scans every row, so a tick costs rows × cache entries
                // comparisons; if several rows match, the last one is used.
                foreach (ListViewItem item in listViewHardware.Items)
                {
                    if (hardware == (DiscoverHardware)item.Tag)
                        item_view = item;
                }

                if (item_view == null)
                {
                    ListViewItem item = new ListViewItem(hardware.Product);
                    // Every new row gets image 0 of imageProduct, whatever its product.
                    item.ImageIndex = 0;
                    item.SubItems.Add(hardware.Name);
                    item.SubItems.Add(Convert.ToString(hardware.Address));
                    item.SubItems.Add(hardware.Hardware);
                    item.SubItems.Add(hardware.OperatingSystem);
                    item.SubItems.Add(hardware.Capacity);
                    item.SubItems.Add(hardware.ConnectionStatus.ToString());
                    item.Tag = hardware;
                    listViewHardware.Items.Add(item);
                }
                else
                {
                    // Only SubItems[6], the ConnectionStatus cell, is refreshed for an existing
                    // row, and only when its text changed; other cells keep the values shown when
                    // the row was added.
                    if (item_view.SubItems[6].Text != hardware.ConnectionStatus.ToString())
                        item_view.SubItems[6].Text = hardware.ConnectionStatus.ToString();
                }
            }

            // Remove Missing Hardwares
            Boolean found = false;
            // A row is dropped when no cache entry equals its Tag, so clearing the listener
            // empties the list on the next tick.
            foreach (ListViewItem item in listViewHardware.Items)
            {
                found = false;
                foreach (DiscoverHardware hardware in listner.Cache)
                {
                    if (hardware == (DiscoverHardware)item.Tag)
                        found = true;
                }

                if (!found)
                    item.Remove();
            }


            listViewHardware.ResumeLayout();
        }

        /// <summary>
        /// Display Update
        /// </summary>
        private void DisplayUpdate()
        {
            DateTime dt_start = listner.LastUpdate;
            DateTime dt_end = DateTime.Now;
            // The elapsed time is split into its Hours, Minutes and Seconds parts, each padded to
            // two digits. For example, an update at 10:00:00 read at 11:02:05 shows 01:02:05.
            // Whole days are not shown, so an age of 25 hours reads 01.
            TimeSpan dt_elps = new TimeSpan(dt_end.Ticks - dt_start.Ticks);

            labelUpdateCache.Text = String.Format(
                "Last update at {0} cache synced {1}:{2}:{3} ago"
                , dt_start.ToString("yyyy/MM/dd HH:mm:ss")
                , dt_elps.Hours.ToString("##00")
                , dt_elps.Minutes.ToString("##00")
                , dt_elps.Seconds.ToString("##00"));
        }

        /// <summary>
        /// My Resize View
        /// </summary>
        private void ResizeView()
        {
            // The seven ratios add up to 1.000, so the columns fill the list width, less a few
            // pixels lost when each product is truncated to int.
            listViewHardware.Columns[0].Width = (int)(listViewHardware.Width * 0.108);
            listViewHardware.Columns[1].Width = (int)(listViewHardware.Width * 0.142);
            listViewHardware.Columns[2].Width = (int)(listViewHardware.Width * 0.124);
            listViewHardware.Columns[3].Width = (int)(listViewHardware.Width * 0.126);
            listViewHardware.Columns[4].Width = (int)(listViewHardware.Width * 0.247);
            listViewHardware.Columns[5].Width = (int)(listViewHardware.Width * 0.182);
            listViewHardware.Columns[6].Width = (int)(listViewHardware.Width * 0.071);
            listViewHardware.Refresh();
        }

        /// <summary>
        /// On Resize
        /// </summary>
        private void listViewHardware_Resize(object sender, EventArgs e)
        {
            ResizeView();
        }

        /// <summary>
        /// On List Item Selected
        /// </summary>
        private void listViewHardware_DoubleClick(object sender, EventArgs e)
        {
            if (listViewHardware.SelectedItems.Count == 1)
            {
                DiscoverHardware hardware = (DiscoverHardware)listViewHardware.SelectedItems[0].Tag;
                String url = "http://" + hardware.Address.ToString();
                Process.Start(url);
            }
        }

        /// <summary>
        /// On Refresh Scan Action 
        /// </summary>
        private void menu_item_file_refresh_Click(object sender, EventArgs e)
        {
            // Clears only the listener's cache; the rows go away on the next tick and come back as
            // the cache fills again.
            listner.Clear();
        }

        /// <summary>
        /// On Exit Action
        /// </summary>
        private void menu_item_quit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On Refresh Timer Tick
        /// </summary>
        private void timer_refresh_display_Tick(object sender, EventArgs e)
        {
            // Runs on each tick of timer_refresh_display, which the designer sets to 1000 ms.
            DisplayScan();
            DisplayUpdate();
        }
    }

    /// <summary>
    /// DiscoverHardwareComparer
    /// </summary>
    public class DiscoverHardwareComparer : IComparer
    {
        /// <summary>
        /// Index into SubItems; 0 is the row's main text, the Product column.
        /// </summary>
        private int col;

        /// <summary>
        /// DiscoverHardwareComparer
        /// </summary>
        public DiscoverHardwareComparer()
        {
            col = 0;
        }

        /// <summary>
        /// DiscoverHardwareComparer
        /// </summary>
        public DiscoverHardwareComparer(int column)
        {
            col = column;
        }

        /// <summary>
        /// Compare
        /// </summary>
        public int Compare(object x, object y)
        {
            // Compares the cell texts with the culture-aware String.Compare, so numbers sort as
            // text; both arguments must be ListViewItems or the cast throws.
            return String
                .Compare(((ListViewItem)(x)).SubItems[col].Text, ((ListViewItem)(y)).SubItems[col].Text);
        }
    }
}
