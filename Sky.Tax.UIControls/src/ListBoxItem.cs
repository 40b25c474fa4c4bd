/*
 * A plain holder that pairs a display Text with a Tag of any type;
 * CheckedListBox.CurrentListBoxItem fills both from a selected row.
 */
namespace Sky.Tax.UIControls
{
    public class ListBoxItem
    {
        static ListBoxItem()
        {
            ElberexCopyRight.Startup();
        }

        //文本
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        //标记
        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
