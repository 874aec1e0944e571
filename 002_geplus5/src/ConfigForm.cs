using System.Windows.Forms;

namespace geplus5
{
    public partial class ConfigForm : Form
    {
    }
}
