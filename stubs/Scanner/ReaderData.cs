// Stand-in for the PT.Barcode SDK type ReaderData (the data of one scan); only Text is used.
namespace PT.Barcode
{
    public class ReaderData
    {
        public ReaderData(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
