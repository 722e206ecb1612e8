using System.Windows.Forms;
using Newtonsoft.Json;

namespace DrvSchool

{
    public partial class PrintConfig : Form
    {
    }
}
