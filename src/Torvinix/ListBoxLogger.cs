using System.Windows.Forms;

namespace Torvinix
{
    /// <summary>
    /// Shows the log in a list box, one line an item, from any thread. Write adds to the line being
    /// written; WriteLine ends it.
    /// </summary>
    public class ListBoxLogger : Logger
    {
        private ThreadSaveListBox listBox;
        // The text of the last item while its line is still open, otherwise null.
        private string line;

        public ListBoxLogger(ListBox listBox)
        {
            this.listBox = new ThreadSaveListBox(listBox);
        }

        public override void Write(string Text)
        {
            if (this.line == null)
            {
                this.line = Text;
                this.listBox.AddItem(this.line);
            }
            else
            {
                this.line += Text;
                this.listBox.SetItem(this.listBox.GetItemCount() - 1, this.line);
            }
            // Selecting the last line keeps it in view.
            this.listBox.SetSelectedIndex(this.listBox.GetItemCount() - 1);
        }

        public override void WriteLine(string Text)
        {
            this.Write(Text);
            this.line = null;
        }
    }
}
