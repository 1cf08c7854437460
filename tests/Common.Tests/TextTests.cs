using Common.Text;
using Xunit;

public class TextTests
{
    [Fact]
    public void NumbersSplitOutOfText()
    {
        // A run of digits too long for an int, such as a phone number, is kept whole.
        Assert.Equal(new long[] { 13912345678, 7 }, DataType.SplitNumericInString("tel 13912345678 no.7"));
    }
}
