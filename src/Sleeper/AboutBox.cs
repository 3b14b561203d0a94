/*
 * Shows the running assembly's name and version in a fixed dialog that its OK button closes.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Sleeper
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            nameLabel.Text = assembly.Name + " " + assembly.Version;
        }
    }
}
