/*
 * Checks the plain conversions: frequency text and band, locator distance and validity, callsign
 * validity and country, the profile secret hash, and the escaping of sent text.
 */
using Xunit;

namespace VarAC.Tests
{
    public class ConversionTests
    {
        [Fact]
        public void frequencies_convert_to_text_and_back_and_to_their_band()
        {
            // Frequencies are whole hertz shown with a dot after each group of three digits. 12
            // MHz lies in no band and gives an empty band name.
            Assert.Equal("14.105.000", VarAC.convert_freq_long_to_string(14105000));
            Assert.Equal(14105000L, VarAC.convert_freq_string_to_long("14.105.000"));
            Assert.Equal("20m", VarAC.convert_freq_to_band(14105000, 1));
            Assert.Equal("2m", VarAC.convert_freq_to_band(145500000, 1));
            Assert.Equal("", VarAC.convert_freq_to_band(12000000, 1));
        }

        [Fact]
        public void locator_distance_is_in_miles_and_a_bad_locator_gives_minus_9999()
        {
            // JN58 (Munich) to IO91 (London): about 570 miles.
            int miles = VarAC.compute_loc_distance("JN58td", "IO91wm");
            Assert.InRange(miles, 550, 590);
            Assert.Equal(-9999, VarAC.compute_loc_distance("JN58td", "ZZ99"));
            Assert.False(VarAC.validate_grid_locator("JN5"));
        }

        [Fact]
        public void callsigns_are_checked_and_mapped_to_their_country()
        {
            Assert.True(VarAC.validate_callsign("4X6ABC"));
            Assert.True(VarAC.validate_callsign("EA8/G4ABC/P"));
            Assert.False(VarAC.validate_callsign("HELLO"));
            // The prefix before the slash decides the country, so EA8 gives Canary Islands
            // although G4ABC follows.
            Assert.Equal("Canary Islands", VarAC.convert_callsign_to_country("EA8/G4ABC"));
            Assert.Equal("Germany", VarAC.convert_callsign_to_country("DL1XYZ"));
        }

        [Fact]
        public void a_secret_hashed_for_the_profile_comes_back_and_a_plain_value_is_left_alone()
        {
            string hashed = VarAC.hash("s3cret pass");
            Assert.NotEqual("s3cret pass", hashed);
            Assert.Equal("s3cret pass", VarAC.unhash(hashed));
            // Text that is not a hash passes through unhash unchanged.
            Assert.Equal("not a hash", VarAC.unhash("not a hash"));
        }

        [Fact]
        public void sent_text_escapes_round_trip()
        {
            string text = "<b> & | done";
            Assert.Equal(text, VarAC.desanitize_text(VarAC.sanitize_text(text)));
            // No '<' is left after sanitizing, and desanitizing restores the text with its & and
            // |.
            Assert.DoesNotContain("<", VarAC.sanitize_text(text));
        }
    }
}
