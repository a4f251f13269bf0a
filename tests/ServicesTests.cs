/*
 * Tests services outside the radio link: NMEA parsing into a position and locator, phone pairing
 * over the API's LAN port, AI translation and answers against a local AI service, and spot uploads
 * sent as datagrams and read back by a Python receiver. Each test starts a fresh run and sets the
 * core's static fields or profile settings first. State that outlives a test, such as the GPS fix,
 * the running API or the uploader, is reset or stopped in finally blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using StandIns;
using Xunit;

#pragma warning disable xUnit1031 // the AI answer is awaited with a time limit

namespace VarAC.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void nmea_sentences_give_the_six_character_locator_and_the_station_follows_it()
        {
            TestRun.start();
            // The latitude 4808.7960 N is 48 degrees plus 8.796 minutes: 48 + 8.796 / 60 =
            // 48.1466.
            Assert.True(VarAC.gps_parse_nmea("$GPGGA,205346.00,4808.7960,N,01136.4560,E,1,08,0.9,520.0,M,46.9,M,,*69", out double lat, out double lon));
            Assert.Equal(48.1466, lat, 4);
            Assert.Equal("JN58TD", VarAC.gps_to_locator(lat, lon));
            // South and east from an RMC sentence
            Assert.True(VarAC.gps_parse_nmea("$GPRMC,205346.00,A,3352.1280,S,15112.5580,E,0.0,0.0,131226,,,A*42", out lat, out lon));
            // The southern latitude of 33 degrees 52.128 minutes becomes negative, about −33.8688,
            // and together with 151 degrees 12.558 minutes east it gives this square.
            Assert.Equal("QF56OD", VarAC.gps_to_locator(lat, lon));
            try
            {
                // Handling a sentence, unlike parsing it, updates the station: it sets the locator
                // and stores the position as degrees and minutes split into text parts.
                Assert.True(VarAC.gps_handle_nmea("$GPGGA,205346.00,4808.7960,N,01136.4560,E,1,08,0.9,520.0,M,46.9,M,,*69"));
                Assert.Equal("JN58TD", VarAC.mylocator);
                Assert.Equal(new[] { "48", "8.796", "N", "11", "36.456", "E" }, VarAC.gps_long_lat);
                Assert.True(VarAC.gps_data_available());
            }
            finally
            {
                // Cleared so that later tests don't see a GPS fix or a GPS locator.
                VarAC.gps_locator = "";
                VarAC.gps_fix_received = false;
            }
        }

        [Fact]
        public void a_bad_nmea_sentence_gives_no_position()
        {
            // wrong checksum, no fix (RMC status V, GGA quality 0), not NMEA, another sentence type
            Assert.False(VarAC.gps_parse_nmea("$GPGGA,205346.00,4808.7960,N,01136.4560,E,1,08,0.9,520.0,M,46.9,M,,*96", out _, out _));
            Assert.False(VarAC.gps_parse_nmea("$GPRMC,205346.00,V,4808.7960,N,01136.4560,E,0.0,0.0,131226,,,N", out _, out _));
            Assert.False(VarAC.gps_parse_nmea("$GPGGA,205346.00,4808.7960,N,01136.4560,E,0,00,,,M,,M,,", out _, out _));
            Assert.False(VarAC.gps_parse_nmea("hello", out _, out _));
            Assert.False(VarAC.gps_parse_nmea("$GPGSV,3,1,11,03,03,111,00,04,15,270,00,06,01,010,00,13,06,292,00", out _, out _));
        }

        // The API with LAN access on free ports, a token and the LAN certificate.
        static void start_api()
        {
            TestRun.start();
            VarAC.myfullcallsign = "K1ABC";
            VarAC.api_enabled = true;
            VarAC.api_token = "secret-token";
            VarAC.api_port = TestRun.free_port();
            VarAC.api_lan_enabled = true;
            VarAC.api_lan_port = TestRun.free_port();
            // Starts the API from static fields set directly rather than from the profile.
            VarAC.api_start();
        }

        [Fact]
        public void a_phone_pairs_with_the_right_code_and_is_refused_with_a_wrong_one()
        {
            start_api();
            try
            {
                // This also makes the LAN certificate, whose thumbprint is saved in the profile.
                Assert.True(VarAC.api_pairing_ready(true, true, "secret-token", VarAC.api_lan_port.ToString()));
                Assert.NotEqual("", new IniFile(VarAC.varac_ini_file).Read("CertThumbprint", "API"));
                string qr = VarAC.api_pairing_text(new List<string> { "127.0.0.1" });

                PhoneStandIn wrong = PhoneStandIn.from_qr(qr);
                // Picks a six-digit code that is certain to differ from the real one.
                wrong.code = wrong.code == "123456" ? "654321" : "123456";
                Assert.Equal(403, wrong.pair());
                Assert.Equal("", VarAC.api_paired_from);
                // A refused phone gets an empty status back.
                Assert.Equal("", wrong.status());

                PhoneStandIn phone = PhoneStandIn.from_qr(qr);
                Assert.Equal(200, phone.pair());
                // Pairing hands the phone the API token.
                Assert.Equal("secret-token", phone.token);
                Assert.Contains("127.0.0.1", VarAC.api_paired_from);
                Assert.Contains("\"station\":\"K1ABC\"", phone.status());
                // The code is good for one pairing only.
                Assert.Equal(403, PhoneStandIn.from_qr(qr).pair());
            }
            finally
            {
                VarAC.api_stop();
            }
        }

        // The AI client set up against the stand-in, with an empty send queue.
        static AiStandIn start_ai()
        {
            TestRun.start();
            AiStandIn ai = new AiStandIn(TestRun.free_port());
            VarAC.ai_endpoint_url = ai.url;
            VarAC.ai_activated = true;
            // Only needs to be non-empty here; the empty-key test clears it.
            VarAC.ai_api_key_encrypted = VarAC.hash("test-key");
            // Drains messages left by earlier tests, so the answer dequeued later belongs to this
            // test.
            while (VarAC.message_queue.TryDequeue(out _)) { }
            return ai;
        }

        [Fact]
        public void an_ai_translation_and_an_ai_answer_come_back_from_the_service()
        {
            using (start_ai())
            {
                VarAC.ai_translate_language = "German";
                // The subject and the message are each wrapped in their own tag; each is
                // translated and later decoded from the response by the same tag.
                VarAC.ai_translate("VMAIL", VarAC.ai_translate_vmail_tag_subject + "Hello> " + VarAC.ai_translate_vmail_tag_message + "See you on 20m>");
                Stopwatch sw = Stopwatch.StartNew();
                while (VarAC.ai_translate_response == "" && sw.Elapsed.TotalSeconds < 20) Thread.Sleep(50);
                // The local service prefixes the target language, so this shows the language
                // reached the request.
                Assert.Equal("[German] Hello", VarAC.tag_decode(VarAC.ai_translate_response, VarAC.ai_translate_vmail_tag_subject));
                Assert.Equal("[German] See you on 20m", VarAC.tag_decode(VarAC.ai_translate_response, VarAC.ai_translate_vmail_tag_message));

                // The answer is queued for sending to the station; Wait returns false if the task
                // has not finished within 20000 ms.
                Assert.True(VarAC.ai_answer_prompt("DL1AAA", VarAC.tag_ai_prompt_prefix + "What is 12 * 3?").Wait(20000));
                Assert.True(VarAC.message_queue.TryDequeue(out string answer));
                Assert.Equal("Question 1: 12 * 3 = 36", answer);
            }
        }

        [Fact]
        public void an_empty_ai_key_is_reported_and_the_station_is_told()
        {
            using (AiStandIn ai = start_ai())
            {
                VarAC.ai_api_key_encrypted = "";
                Assert.True(VarAC.ai_answer_prompt("DL1AAA", "Hello?").Wait(20000));
                Assert.Equal("{{ERROR_NO_API_KEY}}", VarAC.ai_response);
                Assert.True(VarAC.message_queue.TryDequeue(out string answer));
                Assert.Contains("can't answer", answer);
                // With no key, the core answers the station itself and sends no request to the
                // service.
                Assert.Equal(0, ai.requests);
            }
        }

        [Fact]
        public void a_station_heard_reaches_pskreporter_as_a_datagram_with_this_station_as_receiver()
        {
            TestRun.start();
            int port = TestRun.free_port();
            IniFile ini = new IniFile(VarAC.varac_ini_file);
            ini.Write("Mycall", "K1ABC", "MY_INFO");
            ini.Write("MyLocator", "FN42AA", "MY_INFO");
            ini.Write("PSKReporterUpload", "ON", "QSO_LOGGING");
            ini.Write("PSKReporterPort", port.ToString(), "QSO_LOGGING");
            VarAC.load_settings();
            var lines = new BlockingCollection<string>();
            // Starts the receiver script on the upload port and forwards each line of its output
            // into the collection.
            using (Process receiver = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receiver.py") + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                receiver.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
                receiver.BeginOutputReadLine();
                try
                {
                    // Waits for the receiver to bind before anything is sent, so the datagram is
                    // not lost.
                    Assert.True(lines.TryTake(out string ready, 20000) && ready.Contains("receiver on"), "receiver ready");
                    VarAC.pskreporter_start();
                    // The call and locator are given in lowercase and come out uppercase in the
                    // datagram.
                    VarAC.psk_report_heard("dl1aaa", 14105000, -12, "jn58td");
                    // Stopping sends what is collected.
                    VarAC.pskreporter_stop();
                    var got = new List<string>();
                    while (got.Count < 3 && lines.TryTake(out string line, 20000)) got.Add(line.Trim());
                    Assert.Equal(3, got.Count);
                    Assert.StartsWith("datagram seq=0", got[0]);
                    // The receiver record carries this station's call and locator from the
                    // profile.
                    Assert.Equal("receiver {'receiverCallsign': 'K1ABC', 'receiverLocator': 'FN42AA', 'decoderSoftware': 'RadioChat', 'antennaInformation': ''}", got[1]);
                    Assert.Matches("^sender +\\{'senderCallsign': 'DL1AAA', 'frequency': 14105000, 'sNR': -12, 'mode': 'RADIOCHAT', 'senderLocator': 'JN58TD', 'informationSource': 1, 'flowStartSeconds': [0-9]+\\}$", got[2]);
                }
                finally
                {
                    // Runs even when an assertion fails, so neither the uploader nor the receiver
                    // outlives the test.
                    VarAC.pskreporter_stop();
                    receiver.Kill();
                }
            }
        }
    }
}
