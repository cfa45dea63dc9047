using System;
using System.Text;
using System.Windows.Forms;

namespace brivodex.br.ge06 {
    /// <summary>
    /// Where a job writes its report text: the builders below implement it with their plain
    /// public Append and ToString.
    /// </summary>
    public interface AbstractStringBuilder {
        void Append(string toAppend);
        string ToString();
    }

    /// <summary>
    /// Append goes to an in-memory buffer, and ToString returns everything appended so far.
    /// </summary>
    public class StringBuilderStringBuilder : AbstractStringBuilder {

        /// <summary>
        /// These methods implement AbstractStringBuilder's members. ToString hides object.ToString
        /// rather than override it, so it is reached through an AbstractStringBuilder reference
        /// but not through an object reference.
        /// </summary>
        public void Append(string toAppend) {
            sb.Append(toAppend);
        }

        public string ToString() {
            return sb.ToString();
        }

        private StringBuilder sb;

        public StringBuilderStringBuilder() {
            sb = new StringBuilder();
        }

    }

    public class TextBoxStringBuilder : AbstractStringBuilder {

        public TextBoxStringBuilder(TextBox _tb) {
            tb = _tb;
        }

        public void Append(string toAppend) {
            // Every append rebuilds the whole control text, so the cost grows with the length of
            // the output.
            tb.Text += toAppend;
        }

        public string ToString() {
            return tb.Text;
        }

        private TextBox tb;
    }

    public class TextWriterStringBuilder : AbstractStringBuilder {

        public TextWriterStringBuilder(System.IO.TextWriter _sw) {
            sw = _sw;
        }

        public void Append(string toAppend) {
            sw.Write(toAppend);
            // Flushing after each write makes output visible at once, at the cost of one flush per
            // call.
            sw.Flush();
        }

        public string ToString() {
            // A writer cannot return its earlier output, so this always throws.
            throw new InvalidOperationException("Do not call ToString() on a TextWriterStringBuilder");
        }

        private System.IO.TextWriter sw;
    }
}
