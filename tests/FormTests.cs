using System.Linq;
using Xunit;

// Mono's Windows Forms and GDI+ are not safe for forms on two test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cs26_cs_terminal.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartFillsTheLists()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("TCP Simple Client", form.Text);
                // Enum.GetNames orders the names by their baud codes.
                Assert.Equal(new[] { "57600", "38400", "19200", "9600", "4800", "2400", "1200", "600", "300", "150",
                    "230400", "75", "50", "153600", "115200", "110" }, form.co_baudrate.Items.Cast<string>());
                Assert.Equal(new[] { "none", "odd", "even" }, form.co_parity.Items.Cast<string>());
                Assert.Equal(new[] { "8", "7" }, form.co_databits.Items.Cast<string>());
                Assert.Equal(new[] { "2", "1" }, form.co_stopbits.Items.Cast<string>());
                Assert.Equal(new[] { "none", "RTS/CTS", "XON/XOFF", "special" }, form.co_handshake.Items.Cast<string>());
            }
        }
    }
}
