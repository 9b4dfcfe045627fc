/*
 * A StringWriter that reports the Encoding given to it instead of UTF-16, while the text itself
 * stays a .NET string.
 */
using System.IO;
using System.Text;

namespace Common.Utils
{
    public class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        public override Encoding Encoding
        {
            get { return encoding; }
        }
    }
}
