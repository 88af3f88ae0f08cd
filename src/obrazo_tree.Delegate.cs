/*
 * Adds a nested delegate type to the partial form class, for handlers taking
 * DataReceivedEventArgs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Diagnostics;
using Microsoft.Win32;

namespace WindowsFormsApplication1
{
		public partial class obrazo_tree : Form
		{
				/// <summary>
				/// Same parameters as DataReceivedEventHandler, but a distinct type, so neither
				/// converts implicitly to the other.
				/// </summary>
				public delegate void MyEventHandler(Object sender, DataReceivedEventArgs e);
		}
}
