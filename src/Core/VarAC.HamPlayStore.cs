using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The chess game in progress as PGN, for the chess window's copy button ("" when none).
        /// </summary>
        public static string hamplay_game_pgn = "";

        /// <summary>
        /// Starts a stored game of a HamPlay game number with a station (the game a later
        /// resume finds), with my player number in it.
        /// </summary>
        public static void hamplay_db_new_game(int game_number, string callsign, int my_player_number)
        {
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO hamplay_game (guid, game_number, callsign, my_player_number, moves, finished, creation_time, update_time, is_deleted) " +
                                                             "VALUES (@guid, @game, @call, @player, '', 0, @time, @time, 0)", conn))
                {
                    cmd.Parameters.AddWithValue("@guid", Guid.NewGuid().ToString());
                    cmd.Parameters.AddWithValue("@game", game_number);
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").ToUpper());
                    cmd.Parameters.AddWithValue("@player", my_player_number);
                    cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to store a new HamPlay game " + game_number + " with " + callsign + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Saves the moves (comma separated) and the finished flag of the latest stored game of a
        /// game number with a station; a game not stored yet is started first.
        /// </summary>
        public static void hamplay_db_update_moves(int game_number, string callsign, string moves, bool finished)
        {
            try
            {
                if (hamplay_db_set_moves(game_number, callsign, moves, finished) > 0) return;
                hamplay_db_new_game(game_number, callsign, hamplay_my_player_number);
                hamplay_db_set_moves(game_number, callsign, moves, finished);
            }
            catch (Exception ex)
            {
                write_log("Error: unable to save the HamPlay game " + game_number + " with " + callsign + ": " + ex.Message);
            }
        }

        // Writes the moves into the latest stored game; the number of games written (0 or 1).
        static int hamplay_db_set_moves(int game_number, string callsign, string moves, bool finished)
        {
            using (SQLiteConnection conn = db_connect())
            using (SQLiteCommand cmd = new SQLiteCommand("UPDATE hamplay_game SET moves = @moves, finished = @finished, update_time = @time WHERE id = " +
                                                         "(SELECT MAX(id) FROM hamplay_game WHERE game_number = @game AND callsign = @call AND is_deleted = 0)", conn))
            {
                cmd.Parameters.AddWithValue("@moves", moves ?? "");
                cmd.Parameters.AddWithValue("@finished", finished);
                cmd.Parameters.AddWithValue("@time", DateTime.UtcNow);
                cmd.Parameters.AddWithValue("@game", game_number);
                cmd.Parameters.AddWithValue("@call", (callsign ?? "").ToUpper());
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The latest stored game of a game number with a station: its id, its moves (comma
        /// separated) and whether it is finished; false when there is none.
        /// </summary>
        public static bool hamplay_db_load_game(int game_number, string callsign, out int game_id, out string moves, out bool finished)
        {
            game_id = 0;
            moves = "";
            finished = true;
            try
            {
                using (SQLiteConnection conn = db_connect())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT id, moves, finished FROM hamplay_game WHERE game_number = @game AND callsign = @call AND is_deleted = 0 ORDER BY id DESC LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@game", game_number);
                    cmd.Parameters.AddWithValue("@call", (callsign ?? "").ToUpper());
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (!r.Read()) return false;
                        game_id = Convert.ToInt32(r["id"]);
                        moves = read_text(r["moves"]);
                        finished = Convert.ToBoolean(r["finished"]);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                write_log("Error: unable to load the HamPlay game " + game_number + " with " + callsign + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A stored move list ("e2e4,e7e5") as its moves, empty entries left out.
        /// </summary>
        public static List<string> hamplay_moves_from_string(string moves)
        {
            return (moves ?? "").Split(',').Select(m => m.Trim()).Where(m => m != "").ToList();
        }
    }
}
