/*
 * Wraps a WinForms ListBox so any thread can change it: each changing method checks InvokeRequired
 * and, if set, re-calls itself on the control's UI thread through Invoke, which blocks until done.
 */
using System;
using System.Windows.Forms;

namespace Torvinix
{
    internal class ThreadSaveListBox
    {
        private ListBox listBox;

        public ThreadSaveListBox(ListBox listBox)
        {
            this.listBox = listBox;
        }

        public void Clear()
        {
            if (this.listBox.InvokeRequired)
            {
                // Because Invoke is synchronous, Clear returns only after the items are gone; the
                // re-entered call sees InvokeRequired false.
                this.listBox.Invoke((Action)(() =>
                {
                    Clear();
                }));
                return;
            }

            this.listBox.Items.Clear();
        }

        public void AddItem(string Item)
        {
            if (this.listBox.InvokeRequired)
            {
                // The item goes in as an Invoke argument, and the early return keeps Items from
                // being touched on the calling thread.
                this.listBox.Invoke(new Action<string>(s =>
                {
                    AddItem(s);
                }), Item);
                return;
            }

            this.listBox.Items.Add(Item);
        }

        public void SetItem(int Index, string Item)
        {
            if (this.listBox.InvokeRequired)
            {
                this.listBox.Invoke(new Action<int, string>((i, s) =>
                {
                    SetItem(i, s);
                }), Index, Item);
                return;
            }

            // Index must lie below the current item count, or the ListBox throws
            // ArgumentOutOfRangeException.
            this.listBox.Items[Index] = Item;
        }

        public void RemoveAt(int Index)
        {
            if (this.listBox.InvokeRequired)
            {
                this.listBox.Invoke(new Action<int>(i =>
                {
                    RemoveAt(i);
                }), Index);
                return;
            }

            this.listBox.Items.RemoveAt(Index);
        }

        /// <summary>
        /// Unlike the other members, this reads Count directly on the calling thread.
        /// </summary>
        public int GetItemCount()
        {
            return this.listBox.Items.Count;
        }

        public void SetSelectedIndex(int Index)
        {
            if (this.listBox.InvokeRequired)
            {
                this.listBox.Invoke(new Action<int>(i =>
                {
                    SetSelectedIndex(i);
                }), Index);
                return;
            }
            this.listBox.SelectedIndex = Index;
        }
    }
}
