/*
 * Lets the user pick a serial port, open it at 115200 baud with 8 data bits, no parity, one stop
 * bit and no handshake, send an AT line, and show incoming text in a debug box. One SerialPort
 * instance is shared by every handler. Connect reconfigures and opens it, and Close shuts it
 * before closing the window. The DataReceived handler, attached once in the constructor, passes
 * arriving text to the UI thread. Setup and Main show or hide a setup canvas.
 */
namespace Event {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.IO.Ports;
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : System.Windows.Window {
        /// <summary>
        /// Created once and reused across connects, so the single DataReceived subscription still
        /// holds after each reopen.
        /// </summary>
        private SerialPort _serialport = new SerialPort();
        public Window1() {
            InitializeComponent();
            _serialport.DataReceived += _serialport_DataReceived;
            text_debug.Text = "Debug Messages";

            // The port list is filled only here, so a device attached later won't be listed.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            
            foreach(string port in ports) {
                combo_ports.Items.Add(port);
            }
        }

        private void button_close_Click(object sender, RoutedEventArgs e) {
            _serialport.Close();
            Close();
        }

        private void button_Main_Click(object sender, RoutedEventArgs e) {
            canvas_setup.Visibility = Visibility.Hidden;
        }

        private void button_setup_Click(object sender, RoutedEventArgs e) {
            canvas_setup.Visibility = Visibility.Visible;
        }

        private void button_connect_Click(object sender, RoutedEventArgs e) {
            if (combo_ports.SelectedItem == null) {
                return;
            }
            // A second Connect closes the open port first, since the name can't change while open.
            if (_serialport.IsOpen) {
                _serialport.Close();
            }
            _serialport.PortName = combo_ports.SelectedItem.ToString();
            _serialport.BaudRate = 115200;
            _serialport.Parity = Parity.None;
            _serialport.DataBits = 8;
            _serialport.StopBits = StopBits.One;
            _serialport.Handshake = Handshake.None;            
            // A port that is busy or gone can't be opened; the reason is shown instead.
            try {
                _serialport.Open();
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException) {
                text_debug.Text = ex.Message;
                return;
            }

            // Reached only after a successful open; a failed open leaves the progress value
            // unchanged.
            progress_connect.Value = 20;

            string s = "AT\n\r";
            _serialport.Write(s.ToCharArray(), 0, s.Length);

            // Reads only what is already buffered right after the write, which may be empty and
            // then blanks the box. A reply that arrives later is shown through the DataReceived
            // handler.
            text_debug.Text = _serialport.ReadExisting();
        }

        private void _serialport_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            // DataReceived comes on a worker thread, so the text box is set on the window's thread.
            String temp = _serialport.ReadExisting();
            Dispatcher.BeginInvoke(new Action(() => text_debug.Text = temp));
        }
    }
}
