/*
 * Adds to the form's partial class a delegate type for process output-received callbacks.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    public partial class obrazo_cross : Form
    {
        /// <summary>
        /// Same parameters as System.Diagnostics.DataReceivedEventHandler, so matching methods fit
        /// either.
        /// </summary>
        public delegate void MyEventHandler(object sender, DataReceivedEventArgs e);
    }
}
