/*
 * Shows a program information window owned by the calling window. When the window loads, it sets a
 * fixed version label and fills a text box with Environment facts about the machine, the runtime
 * and the signed-in user. Two labels react to a mouse press by passing a fixed web address or mail
 * address to Process.Start, so the system opens the program registered for it.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows;

namespace HtmlWpf
    {
    public partial class FProgInfo : Window
        {
        public FProgInfo(Window parent)
            {
            InitializeComponent();
            this.Owner = parent;
            }


        private void Window_Loaded(object sender, RoutedEventArgs e)
            {
            LVersion.Content = "Version 1,3 Build 706, 16.12.2017";
            createOSInfo();
            }


        /// <summary>
        /// Each AppendLine ends its fact with a line break, giving one fact per line. OSVersion and
        /// Version appear through their ToString text. The 64-bit or 32-bit line carries only its
        /// label, with no value after the colon.
        /// </summary>
        private void createOSInfo()
            {
            // Computername.   Netzwerkname des Computers, auf dem sich die CLR derzeit befindet.
            // OSVersion       Betriebssystem der CLR derzeit ausgeführt wird.
            // Version         Haupt-, Neben- und Buildrevisionsnummern der CLR.
            // Is64BitOperatingSystem
            // UserName        Name der Person, die momentan beim Betriebssystem angemeldet ist.
            // ProcessorCount  Anzahl der Prozessoren auf dem Computer.

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Computername: " + Environment.MachineName);
            sb.AppendLine("BS-Version: " + Environment.OSVersion);
            sb.AppendLine("Version: " + Environment.Version);
            if (Environment.Is64BitOperatingSystem == true)
                { sb.AppendLine("64-Bit-Version:"); }
            else
                { sb.AppendLine("32-Bit-Version:"); }
 
            sb.AppendLine("Benutzername: " + Environment.UserName);
            sb.AppendLine("Anzahl der CPU's: " + Environment.ProcessorCount);

            textBoxDescription1.Text = sb.ToString();
            // Puts the caret at the start so the text box shows the first line.
            textBoxDescription1.SelectionStart = 0;
            }
        private void bnOk_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }

        private void Label_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            // Opening a web address this way works only when ProcessStartInfo.UseShellExecute is
            // true. The system then hands the address to the registered browser instead of looking
            // for an executable.
            Process browser = new Process();
            browser.StartInfo.FileName = "http://author.example";
            browser.StartInfo.Arguments = "";
            browser.Start();
            }

        private void Label_MouseDown_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            // Uses the same shell route as the handler above, so a mailto address opens the
            // registered mail program.
            Process browser = new Process();
            browser.StartInfo.FileName = "mailto:author@author.example";
            browser.StartInfo.Arguments = "";
            browser.Start();
            }
        } // class
    } // namespace
