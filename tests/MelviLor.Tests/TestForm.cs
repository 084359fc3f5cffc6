using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using MelviLor;

namespace MelviLor.Tests
{
    /// <summary>
    /// The main window as Program starts it, on the SDK stand-in and its shipped terminals, driven
    /// through its controls.
    /// </summary>
    class TestForm : IDisposable
    {
        public MainForm Form;

        public TestForm()
        {
            // MainForm keeps its device tables static; each test starts with none.
            typeof(MainForm).GetField("m_NumOfDevice", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0u);
            ((IDictionary)typeof(MainForm).GetField("devicesInfo", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            Form = new MainForm();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public string Text(string textBox)
        {
            return Get<TextBox>(textBox).Text;
        }

        public List<string> Log
        {
            get { return Get<ListBox>("lbLogger").Items.Cast<string>().ToList(); }
        }

        /// <summary>The rows of a list view, each as its subitems' texts joined by spaces.</summary>
        public List<string> Rows(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>()
                .Select(row => string.Join(" ", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).TrimEnd()).ToList();
        }

        /// <summary>Selects the row whose first column is the ID, as a click on it does.</summary>
        public void Select(string listView, uint id)
        {
            ListView list = Get<ListView>(listView);
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(row => row.Text == id.ToString()).Selected = true;
        }

        /// <summary>Searches the LAN and selects the terminal, which reads its settings.</summary>
        public void Read(uint id)
        {
            if (Get<ListView>("listViewDevices").Items.Count == 0)
                Click("buttonSearchInLAN");
            Select("listViewDevices", id);
        }

        /// <summary>Searches the slaves of the master at the address, by the form's fields.</summary>
        public void SearchSlaves(string ip, string port, uint master)
        {
            Type("textBoxDeviceIP", ip);
            Type("textBoxDevicePort", port);
            Type("textBoxDeviceID", master.ToString());
            Click("buttonSearchSlaveDevice");
        }

        public CheckedListBox AuthModes
        {
            get { return Get<CheckedListBox>("checkedListBoxAuthMode"); }
        }

        public void CheckAuthMode(string mode)
        {
            AuthModes.SetItemChecked(AuthModes.Items.IndexOf(mode), true);
        }

        /// <summary>Clicks Save; returns the text of the message box it opened, or null.</summary>
        public string Save()
        {
            return Answer(() => Click("buttonSave"));
        }

        /// <summary>
        /// Runs the step and closes the message box it opens (modal under Mono); returns the box's
        /// text, or null when none opened.
        /// </summary>
        public string Answer(Action step)
        {
            string text = null;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            step();
            timer.Dispose();
            return text;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
