// A stand-in for a RENBELIX alarm panel (its TCP serial bridge), written for running and testing the
// driver of folders 011/012 without the device. It listens on 127.0.0.1 at the port given as first
// argument and speaks the protocol of 011: frames of a 3-digit code, data, two uppercase hex digits
// of checksum (byte sum modulo 256) and CRLF; every command is acknowledged with 500 + its code, a bad
// frame or an unknown command with 501. It keeps partitions, zones, a clock and a virtual keypad
// with the installer-menu screens the driver's sync reads, and answers from that state: poll 000,
// status 001 (650-655 per partition, 601/603/605/609 per zone), set time 010, command output 020
// (660), arm 030-033 (656, 652, 700/701 or 670/672/673), disarm 040 (655, 750), time broadcast 056
// (550), virtual keypad 058 (901 LCD, 903 LEDs), keys 070 (keypad F A P: 621-626),
// baud rate 080 (580), code 200 (670 when wrong). Each line
// typed on its standard input is sent to the driver as a frame (checksum and CRLF added); panel
// events typed that way (601-610, 650-655) also change the kept state. Everything received and sent
// is printed.
//
// Usage: mono RENBELIXPanel.exe PORT [INSTALLER_CODE [USER_CODE [LAYOUT]]]
//   INSTALLER_CODE default 5555, USER_CODE default 1234,
//   LAYOUT default "1:1-4,2:5-8" (partition:first zone-last zone, comma separated).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RENBELIXPanelStandIn
{
    public class Partition
    {
        public int Number;
        public bool Armed;
        public int ArmMode;
        public bool Alarm;
    }

    public class Zone
    {
        public int Number;
        public int Partition;
        public bool Open;
        public bool Alarm;
        public bool Tamper;
        public bool Fault;
    }

    /// <summary>
    /// Panel state and the answers computed from it. Frames are written through Send.
    /// </summary>
    public class Panel
    {
        public const string LcdBase = "System is Ready to Arm  ";
        public const string LcdInstallerCode = "Enter Your      Installers Code ";
        public const string LcdSection = "Enter Section   ---             ";
        public const string LcdToggle = "Toggle Option   ";

        public readonly Dictionary<int, Partition> Partitions = new Dictionary<int, Partition>();
        public readonly Dictionary<int, Zone> Zones = new Dictionary<int, Zone>();
        public string InstallerCode = "5555";
        public string UserCode = "1234";
        public TimeSpan ClockOffset = TimeSpan.Zero;
        public bool TimeBroadcast;
        public bool VirtualKeypad;
        public Action<string> Send = s => { };

        private readonly object _locker = new object();
        private string _menu = "base";
        private string _keys = "";
        private int _section;
        private string _lcd = LcdBase;

        public DateTime Now { get { return DateTime.Now + ClockOffset; } }
        public string Lcd { get { return _lcd; } }

        public Panel(string layout)
        {
            foreach (var part in layout.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var p = int.Parse(part.Split(':')[0]);
                var range = part.Split(':')[1].Split('-');
                Partitions[p] = new Partition { Number = p };
                for (int z = int.Parse(range[0]); z <= int.Parse(range[range.Length - 1]); z++)
                {
                    Zones[z] = new Zone { Number = z, Partition = p };
                }
            }
        }

        public static string Checksum(string codeAndData)
        {
            byte sum = 0;
            foreach (var b in Encoding.ASCII.GetBytes(codeAndData))
            {
                sum += b;
            }
            return sum.ToString("X2");
        }

        /// <summary>
        /// Handles one received frame without CRLF; a bad checksum or an unknown command gets 501.
        /// </summary>
        public void Receive(string frame)
        {
            lock (_locker)
            {
                if (frame.Length < 5 || Checksum(frame.Substring(0, frame.Length - 2)) != frame.Substring(frame.Length - 2))
                {
                    Send("501");
                    return;
                }
                var code = frame.Substring(0, 3);
                var data = frame.Substring(3, frame.Length - 5);
                if (!Execute(code, data))
                {
                    Send("501");
                }
            }
        }

        private bool Execute(string code, string data)
        {
            int p;
            switch (code)
            {
                case "000":
                    Send("500" + code);
                    return true;
                case "001":
                    Send("500" + code);
                    SendStatus();
                    return true;
                case "010":
                    DateTime t;
                    if (!DateTime.TryParseExact(data, "HHmmMMddyy", null, System.Globalization.DateTimeStyles.None, out t))
                    {
                        return false;
                    }
                    ClockOffset = t - DateTime.Now;
                    Send("500" + code);
                    if (TimeBroadcast)
                    {
                        SendTime();
                    }
                    return true;
                case "020":
                    if (data.Length != 2 || !IsPartition(data.Substring(0, 1), out p) || data[1] < '1' || data[1] > '4')
                    {
                        return false;
                    }
                    Send("500" + code);
                    Send("660" + p);
                    return true;
                case "030":
                case "031":
                case "032":
                case "033":
                    if (data.Length != (code == "033" ? 7 : 1) || !IsPartition(data.Substring(0, 1), out p))
                    {
                        return false;
                    }
                    Send("500" + code);
                    if (code == "033" && !IsUserCode(data.Substring(1)))
                    {
                        Send("670" + p);
                        return true;
                    }
                    Arm(p, code == "031" ? 1 : code == "032" ? 2 : 0, code == "033" ? UserCode : null);
                    return true;
                case "040":
                    if (data.Length != 7 || !IsPartition(data.Substring(0, 1), out p))
                    {
                        return false;
                    }
                    Send("500" + code);
                    if (!IsUserCode(data.Substring(1)))
                    {
                        Send("670" + p);
                        return true;
                    }
                    Disarm(p, UserCode);
                    return true;
                case "056":
                case "058":
                    if (data != "0" && data != "1")
                    {
                        return false;
                    }
                    Send("500" + code);
                    if (code == "056")
                    {
                        TimeBroadcast = data == "1";
                        if (TimeBroadcast)
                        {
                            SendTime();
                        }
                    }
                    else
                    {
                        VirtualKeypad = data == "1";
                        if (VirtualKeypad)
                        {
                            ShowLcd(_lcd);
                        }
                    }
                    return true;
                case "070":
                    if (data.Length != 1)
                    {
                        return false;
                    }
                    Send("500" + code);
                    Key(data[0]);
                    return true;
                case "080":
                    if (data.Length != 1 || data[0] < '0' || data[0] > '4')
                    {
                        return false;
                    }
                    Send("500" + code);
                    Send("580" + data);
                    return true;
                case "200":
                    if (data.Length != 7 || !IsPartition(data.Substring(0, 1), out p))
                    {
                        return false;
                    }
                    Send("500" + code);
                    if (!IsUserCode(data.Substring(1)))
                    {
                        Send("670" + p);
                    }
                    return true;
            }
            return false;
        }

        private bool IsPartition(string s, out int p)
        {
            return int.TryParse(s, out p) && Partitions.ContainsKey(p);
        }

        /// <summary>
        /// Codes arrive padded with '0' to six digits.
        /// </summary>
        private bool IsUserCode(string code)
        {
            return code == UserCode.PadRight(6, '0').Substring(0, 6);
        }

        private bool IsReady(int p)
        {
            return !Zones.Values.Any(z => z.Partition == p && z.Open);
        }

        private void Arm(int p, int mode, string userCode)
        {
            var partition = Partitions[p];
            if (partition.Armed)
            {
                Send("673" + p);
                return;
            }
            if (!IsReady(p))
            {
                Send("672" + p);
                return;
            }
            partition.Armed = true;
            partition.ArmMode = mode;
            Send("656" + p);
            Send("652" + p + mode);
            Send(userCode == null ? "701" + p : "700" + p + userCode);
            SendLeds(p);
        }

        private void Disarm(int p, string userCode)
        {
            var partition = Partitions[p];
            partition.Armed = false;
            partition.Alarm = false;
            Send("655" + p);
            Send("750" + p + userCode);
            Send((IsReady(p) ? "650" : "651") + p);
            SendLeds(p);
        }

        private void KeyAlarm(char key)
        {
            var code = key == 'F' ? 621 : key == 'A' ? 623 : 625;
            Send(code.ToString());
            Send((code + 1).ToString());
        }

        private void SendLeds(int p)
        {
            if (VirtualKeypad && p == 1)
            {
                Send("9031" + (IsReady(p) && !Partitions[p].Armed ? "1" : "0"));
                Send("9032" + (Partitions[p].Armed ? "1" : "0"));
            }
        }

        public void SendTime()
        {
            Send("550" + Now.ToString("HHmmMMddyy"));
        }

        /// <summary>
        /// The answer to 001: the state of every partition, then every zone that is not idle.
        /// </summary>
        private void SendStatus()
        {
            foreach (var partition in Partitions.Values.OrderBy(x => x.Number))
            {
                if (partition.Alarm)
                {
                    Send("654" + partition.Number);
                }
                else if (partition.Armed)
                {
                    Send("652" + partition.Number + partition.ArmMode);
                }
                else
                {
                    Send((IsReady(partition.Number) ? "650" : "651") + partition.Number);
                }
            }
            foreach (var zone in Zones.Values.OrderBy(x => x.Number))
            {
                if (zone.Alarm)
                {
                    Send("601" + zone.Partition + zone.Number.ToString("000"));
                }
                if (zone.Tamper)
                {
                    Send("603" + zone.Partition + zone.Number.ToString("000"));
                }
                if (zone.Fault)
                {
                    Send("605" + zone.Number.ToString("000"));
                }
                if (zone.Open)
                {
                    Send("609" + zone.Number.ToString("000"));
                }
            }
        }

        private void ShowLcd(string text)
        {
            _lcd = text;
            if (VirtualKeypad)
            {
                // keypad, line and column digits, then the 32 characters of both lines
                Send("901" + "0" + "00" + "32" + text.PadRight(32).Substring(0, 32));
            }
        }

        /// <summary>
        /// The virtual keypad: '^' is a key release; '#' leaves the current menu; "*8" and the
        /// installer code open the installer sections, where three digits choose a section.
        /// Section 201 shows the partitions in use, sections 202-265 the zones of one partition,
        /// eight per section; a digit 1-8 on a toggle screen flips that flag.
        /// </summary>
        private void Key(char key)
        {
            if (key == '^')
            {
                return;
            }
            switch (_menu)
            {
                case "base":
                    if (key == 'F' || key == 'A' || key == 'P')
                    {
                        KeyAlarm(key);
                    }
                    else if (key == '#')
                    {
                        _keys = "";
                        ShowLcd(LcdBase);
                    }
                    else if (key == '*')
                    {
                        _keys = "*";
                    }
                    else if (_keys == "*" && key == '8')
                    {
                        _keys = "";
                        _menu = "installer";
                        ShowLcd(LcdInstallerCode);
                    }
                    else if (char.IsDigit(key))
                    {
                        _keys = _keys.TrimStart('*') + key;
                        if (_keys.Length == UserCode.Length)
                        {
                            if (_keys == UserCode)
                            {
                                if (Partitions[1].Armed)
                                {
                                    Disarm(1, _keys);
                                }
                                else
                                {
                                    Arm(1, 0, _keys);
                                }
                            }
                            _keys = "";
                        }
                    }
                    break;
                case "installer":
                    if (key == '#')
                    {
                        ToBase();
                        break;
                    }
                    _keys += key;
                    if (_keys.Length == InstallerCode.Length)
                    {
                        if (_keys == InstallerCode)
                        {
                            _keys = "";
                            _menu = "section";
                            ShowLcd(LcdSection);
                        }
                        else
                        {
                            ToBase();
                        }
                    }
                    break;
                case "section":
                    if (key == '#')
                    {
                        ToBase();
                        break;
                    }
                    if (!char.IsDigit(key))
                    {
                        break;
                    }
                    _keys += key;
                    if (_keys.Length == 3)
                    {
                        _section = int.Parse(_keys);
                        _keys = "";
                        ShowSection();
                    }
                    break;
                case "toggle":
                    if (key == '#')
                    {
                        _menu = "section";
                        ShowLcd(LcdSection);
                    }
                    else if (key >= '1' && key <= '8')
                    {
                        Toggle(key - '0');
                        ShowSection();
                    }
                    break;
            }
        }

        private void ToBase()
        {
            _keys = "";
            _menu = "base";
            ShowLcd(LcdBase);
        }

        private void ShowSection()
        {
            var flags = new char[8];
            if (_section == 201)
            {
                for (int i = 0; i < 8; i++)
                {
                    flags[i] = Partitions.ContainsKey(i + 1) ? (char)('1' + i) : '-';
                }
            }
            else if (_section >= 202 && _section <= 265 && Partitions.ContainsKey((_section - 202) / 8 + 1))
            {
                var p = (_section - 202) / 8 + 1;
                var block = (_section - 202) % 8;
                for (int i = 0; i < 8; i++)
                {
                    Zone zone;
                    flags[i] = Zones.TryGetValue(block * 8 + i + 1, out zone) && zone.Partition == p ? (char)('1' + i) : '-';
                }
            }
            else
            {
                // no such section: back to section entry
                _menu = "section";
                ShowLcd(LcdSection);
                return;
            }
            _menu = "toggle";
            ShowLcd(LcdToggle + new string(flags));
        }

        private void Toggle(int option)
        {
            if (_section == 201)
            {
                if (Partitions.ContainsKey(option))
                {
                    Partitions.Remove(option);
                }
                else
                {
                    Partitions[option] = new Partition { Number = option };
                }
                return;
            }
            var p = (_section - 202) / 8 + 1;
            var number = (_section - 202) % 8 * 8 + option;
            Zone zone;
            if (Zones.TryGetValue(number, out zone) && zone.Partition == p)
            {
                Zones.Remove(number);
            }
            else
            {
                Zones[number] = new Zone { Number = number, Partition = p };
            }
        }

        /// <summary>
        /// A frame typed on the console (code and data, no checksum). Panel events among them
        /// change the kept state; the frame is sent as typed.
        /// </summary>
        public void Inject(string frame)
        {
            lock (_locker)
            {
                try
                {
                    var code = frame.Substring(0, 3);
                    var data = frame.Substring(3);
                    Zone zone = null;
                    if ((code.StartsWith("60") || code == "610") && data.Length >= 3)
                    {
                        Zones.TryGetValue(int.Parse(data.Substring(data.Length - 3)), out zone);
                    }
                    Partition partition = null;
                    if (code.StartsWith("65") && data.Length >= 1)
                    {
                        Partitions.TryGetValue(int.Parse(data.Substring(0, 1)), out partition);
                    }
                    switch (code)
                    {
                        case "601": if (zone != null) { zone.Alarm = true; } break;
                        case "602": if (zone != null) { zone.Alarm = false; } break;
                        case "603": if (zone != null) { zone.Tamper = true; } break;
                        case "604": if (zone != null) { zone.Tamper = false; } break;
                        case "605": if (zone != null) { zone.Fault = true; } break;
                        case "606": if (zone != null) { zone.Fault = false; } break;
                        case "609": if (zone != null) { zone.Open = true; } break;
                        case "610": if (zone != null) { zone.Open = false; } break;
                        case "652": if (partition != null) { partition.Armed = true; partition.ArmMode = int.Parse(data.Substring(1, 1)); } break;
                        case "654": if (partition != null) { partition.Alarm = true; } break;
                        case "655": if (partition != null) { partition.Armed = false; partition.Alarm = false; } break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("state not changed: " + ex.Message);
                }
                Send(frame);
            }
        }
    }

    public class Program
    {
        private static readonly object _clientLocker = new object();
        private static Socket _client;

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: RENBELIXPanel.exe PORT [INSTALLER_CODE [USER_CODE [LAYOUT]]]");
                return;
            }
            var panel = new Panel(args.Length > 3 ? args[3] : "1:1-4,2:5-8");
            if (args.Length > 1)
            {
                panel.InstallerCode = args[1];
            }
            if (args.Length > 2)
            {
                panel.UserCode = args[2];
            }
            panel.Send = Send;

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("RENBELIX panel stand-in listening on " + listener.LocalEndpoint);

            new Thread(() => ReadConsole(panel)) { IsBackground = true }.Start();
            new Timer(x => { if (panel.TimeBroadcast && DateTime.Now.Second == 0) { lock (_clientLocker) { panel.SendTime(); } } }, null, 1000, 1000);

            while (true)
            {
                var socket = listener.AcceptSocket();
                Console.WriteLine("driver connected from " + socket.RemoteEndPoint);
                lock (_clientLocker)
                {
                    _client = socket;
                }
                new Thread(() => ReadClient(socket, panel)) { IsBackground = true }.Start();
            }
        }

        private static void ReadConsole(Panel panel)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length >= 3)
                {
                    panel.Inject(line);
                }
            }
        }

        private static void ReadClient(Socket socket, Panel panel)
        {
            var buffer = new byte[1024];
            var frame = new StringBuilder();
            try
            {
                int n;
                while ((n = socket.Receive(buffer)) > 0)
                {
                    frame.Append(Encoding.ASCII.GetString(buffer, 0, n));
                    int end;
                    while ((end = frame.ToString().IndexOf("\r\n", StringComparison.Ordinal)) >= 0)
                    {
                        var text = frame.ToString(0, end);
                        frame.Remove(0, end + 2);
                        Console.WriteLine("RX " + text);
                        panel.Receive(text);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("connection error: " + ex.Message);
            }
            Console.WriteLine("driver disconnected");
            socket.Close();
        }

        private static void Send(string codeAndData)
        {
            var text = codeAndData + Panel.Checksum(codeAndData);
            lock (_clientLocker)
            {
                Console.WriteLine("TX " + text);
                try
                {
                    if (_client != null)
                    {
                        _client.Send(Encoding.ASCII.GetBytes(text + "\r\n"));
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("send error: " + ex.Message);
                }
            }
        }
    }
}
