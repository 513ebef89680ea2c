using System;
using System.Windows.Forms;

namespace RalriTo
{
    /// <summary>
    /// A RichTextBox whose FormattedText is its text in the server's word-processing form, where
    /// each line break is a "~", as MedicalHistory.Format and BusinessComments.Format read it back.
    /// </summary>
    public class WordProcessingTextBox : RichTextBox
    {
        public string FormattedText
        {
            get { return Text.Replace("\r\n", "~").Replace('\n', '~'); }
            set { Text = (value ?? "").Replace("~", Environment.NewLine); }
        }
    }
}
