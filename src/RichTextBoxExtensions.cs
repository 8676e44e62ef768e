/*
 * Appends coloured text to a RichTextBox: an empty selection placed at the end takes the colour,
 * and the appended text inherits it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace zadanie
{
    public static class RichTextBoxExtensions
    {
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
        }
    }
}
