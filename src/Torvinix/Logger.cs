/*
 * Abstract text output whose WriteStream feeds each line of a reader to the subclass's WriteLine.
 */
using System.IO;

namespace Torvinix
{
    public abstract class Logger
    {
        public abstract void Write(string Text);
        public abstract void WriteLine(string Text);

        public void WriteStream(StreamReader sr)
        {
            while (!sr.EndOfStream)
                this.WriteLine(sr.ReadLine());
        }
    }
}
