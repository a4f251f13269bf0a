/*
 * Tests rig control through the core's settings. Each test writes rig settings to a fresh run's
 * profile and reloads them. It then drives change_freq, read_freq, ptt_on or the slot conversion
 * against a real rigctld process, a local TCP listener acting as the rig, or a port with nothing
 * behind it. The listener records what the core sends and may reply, and tests compare the
 * recorded bytes after stopping it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace VarAC.Tests
{
    public class RigTests
    {
        // A fresh run folder whose profile's rig settings are set to the given keys.
        static void start(params string[] key_value_section)
        {
            TestRun.start();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            for (int i = 0; i + 2 < key_value_section.Length; i += 3)
            {
                ini.Write(key_value_section[i], key_value_section[i + 1], key_value_section[i + 2]);
            }
            VarAC.load_settings();
            // Reset after loading, so each test starts with PTT allowed and no frequency known.
            VarAC.disable_ptt = false;
            VarAC.current_freq = 0;
        }

        // A TCP rig that records the bytes of every connection and answers each with reply.
        static List<byte> fake_rig(int port, byte[] reply, out TcpListener listener)
        {
            List<byte> received = new List<byte>();
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            listener = l;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient c = l.AcceptTcpClient())
                        {
                            NetworkStream s = c.GetStream();
                            byte[] buffer = new byte[256];
                            int n = s.Read(buffer, 0, buffer.Length);
                            lock (received) received.AddRange(buffer.Take(n));
                            if (reply != null) s.Write(reply, 0, reply.Length);
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return received;
        }

        [Fact]
        public void a_frequency_set_through_rigctld_is_read_back()
        {
            int port = TestRun.free_port();
            using (Process rigctld = Process.Start(new ProcessStartInfo("rigctld", "-m 1 -T 127.0.0.1 -t " + port) { UseShellExecute = false }))
            {
                try
                {
                    // Waits up to 150 × 100 ms for rigctld to accept connections before the core
                    // uses it.
                    for (int i = 0; i < 150; i++)
                    {
                        try { using (new TcpClient("127.0.0.1", port)) break; } catch (SocketException) { Thread.Sleep(100); }
                    }
                    start("RigFreqControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL", "HamlibRigctldHost", "127.0.0.1", "RIG_HAMLIB_CONFIG", "HamlibRigctldPort", port.ToString(), "RIG_HAMLIB_CONFIG");
                    VarAC.change_freq(7105000, false, false);
                    // Zeroed so the assertion proves that read_freq fetched the value from the rig
                    // rather than keeping the one just set.
                    VarAC.current_freq = 0;
                    VarAC.read_freq();
                    Assert.Equal(7105000, VarAC.current_freq);
                }
                finally
                {
                    rigctld.Kill();
                }
            }
        }

        [Fact]
        public void a_civ_rig_gets_the_set_frequency_command_of_the_commands_file()
        {
            int port = TestRun.free_port();
            List<byte> received = fake_rig(port, null, out TcpListener listener);
            start("RigFreqControlType", "CAT", "RIG_CONTROL", "RigFreqControl", "Icom IC-7300", "RIG_COM_CONFIGS", "ControlMethod", "TCP", "RIG_COM_CONFIGS", "TCPPort", port.ToString(), "RIG_COM_CONFIGS");
            VarAC.change_freq(14105000, false, false);
            // Gives the listener thread time to record the bytes before the listener is stopped
            // and the list compared.
            Thread.Sleep(300);
            listener.Stop();
            // The bytes are compared as uppercase hex, two digits per byte.
            lock (received) Assert.Equal("FEFE94E0050050101400FD", string.Concat(received.Select(b => b.ToString("X2"))));
        }

        [Fact]
        public void a_text_rig_is_read_with_its_read_command()
        {
            int port = TestRun.free_port();
            List<byte> received = fake_rig(port, Encoding.ASCII.GetBytes("FA00021105000;"), out TcpListener listener);
            start("RigFreqControlType", "CAT", "RIG_CONTROL", "RigFreqControl", "Kenwood TS-590", "RIG_COM_CONFIGS", "ControlMethod", "TCP", "RIG_COM_CONFIGS", "TCPPort", port.ToString(), "RIG_COM_CONFIGS");
            VarAC.read_freq();
            listener.Stop();
            // Only the read command goes out, and the reply is parsed into current_freq as
            // 21105000.
            lock (received) Assert.Equal("FA;", Encoding.ASCII.GetString(received.ToArray()));
            Assert.Equal(21105000, VarAC.current_freq);
        }

        [Fact]
        public void slots_lie_slot_steps_below_and_above_the_frequency()
        {
            // With a 500 Hz step, slot "2" gives 14105000 − 1000, slot "13" gives 14105000 + 1500,
            // and slot "0" gives the frequency itself.
            start("SlotStepHz", "500", "QSO");
            Assert.Equal(14104000, VarAC.convert_slot_to_freq(14105000, "2"));
            Assert.Equal(14106500, VarAC.convert_slot_to_freq(14105000, "13"));
            Assert.Equal(14105000, VarAC.convert_slot_to_freq(14105000, "0"));
        }

        [Fact]
        public void an_unreachable_rig_is_reported_not_thrown_nor_taken()
        {
            int port = TestRun.free_port();
            // Nothing listens on the free port, so the connection to the rig fails.
            start("RigFreqControlType", "HAMLIB-RIGCTLD", "RIG_CONTROL", "HamlibRigctldHost", "127.0.0.1", "RIG_HAMLIB_CONFIG", "HamlibRigctldPort", port.ToString(), "RIG_HAMLIB_CONFIG");
            VarAC.map_notice = "";
            // The failure comes back as a WARNING notice naming the frequency, rather than as an
            // exception.
            VarAC.change_freq(14105000, false, false);
            Assert.Equal("WARNING", VarAC.map_notice_type);
            Assert.Contains("Frequency 14.105.000: ", VarAC.map_notice);
            // Only a frequency the rig took is shown and saved.
            Assert.Equal(0, VarAC.current_freq);
            // LastFrequency stays unwritten in the profile.
            Assert.Equal("", new IniFile(VarAC.varac_ini_file).Read("LastFrequency", "RIG_CONTROL"));
        }

        [Fact]
        public void the_ptt_lock_refuses_to_key_the_rig()
        {
            int port = TestRun.free_port();
            List<byte> received = fake_rig(port, null, out TcpListener listener);
            start("RigPTTControlType", "CAT", "RIG_CONTROL", "RigPTT", "Kenwood TS-590", "RIG_COM_CONFIGS", "ControlMethod", "TCP", "RIG_COM_CONFIGS", "TCPPort", port.ToString(), "RIG_COM_CONFIGS");
            VarAC.disable_ptt = true;
            // With the lock on, ptt_on returns false; the later check that only "TX;" arrived
            // shows that the locked call sent nothing either.
            Assert.False(VarAC.ptt_on());
            VarAC.disable_ptt = false;
            Assert.True(VarAC.ptt_on());
            Thread.Sleep(300);
            listener.Stop();
            lock (received) Assert.Equal("TX;", Encoding.ASCII.GetString(received.ToArray()));
        }
    }
}
