using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using static DrvSchool.Tests.TestSupport;

namespace DrvSchool.Tests
{
    public class IdCardTests
    {
        [Fact]
        public void CardOnTheReaderFillsTheWindowAndThePageData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "card-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "photo.bmp"), new byte[] { 66, 77, 1, 2, 3 });
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            string card = Path.Combine(dir, "card.txt");
            File.WriteAllBytes(card, gb2312.GetBytes("name=张三\nsex=男\nidcode=110101199001011234\naddress=北京市\nphoto=" + Path.Combine(dir, "photo.bmp") + "\n"));
            Environment.SetEnvironmentVariable("TERMB_CARD", card);
            try
            {
                Main main = new Main(new Hashtable());
                main.ReadIDCard_New();
                Assert.Equal("张三", Field<Label>(main, "label3").Text);
                Assert.Equal("110101199001011234", Field<Label>(main, "label4").Text);
                JObject data = JObject.Parse(Field<string>(typeof(Main), "firstValue"));
                Assert.Equal("北京市", (string)data["address"]);
                Assert.Equal("", (string)data["nation"]);
                Assert.Equal(Convert.ToBase64String(new byte[] { 66, 77, 1, 2, 3 }), (string)data["photo"]);

                // Without a photo from the reader the page gets the placeholder, as PNG.
                File.Delete("zp.bmp");
                File.WriteAllText(card, "name=Li\nidcode=2\n");
                main.ReadIDCard_New();
                Assert.StartsWith("iVBORw0KGgo", (string)JObject.Parse(Field<string>(typeof(Main), "firstValue"))["photo"]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TERMB_CARD", null);
                File.Delete("zp.bmp");
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NoCardSaysSoAndLeavesTheWindowEmpty()
        {
            Environment.SetEnvironmentVariable("TERMB_CARD", null);
            Main main = new Main(new Hashtable());
            Assert.Equal("Положите карту на считыватель", ModalText(() => main.ReadIDCard_New()));
            Assert.Equal("", Field<Label>(main, "label3").Text);
        }
    }
}
