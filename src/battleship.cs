using System;
using System.Collections.Generic;               // List
using System.Drawing;                           // Point

// Battleship itself: the grids, the fleet, the rules.
//
// Both players run this code on their own machine.  Each rebuilds the game
// from the same log of payloads.
//
//   <fleet>              a1h5.a3h4.a5h3.a7h3.a9h2   each side's first payload
//   <square>             e5                         a shot at the other fleet
//   M | H | W | S<n>                                the answer to a shot at this fleet

namespace VarAC
{
    public class battleship_ship
    {
        public int col;                     // leftmost, or topmost, square
        public int row;                     // topmost, or leftmost, square
        public bool horizontal;
        public int length;

        // Cells this ship occupies.  row grows downward, so a ship that is not
        // horizontal runs down the board.
        public List<Point> cells()
        {
            List<Point> result = new List<Point>();

            // Point.X is the column and Point.Y the row. A length of zero or less gives no cells.
            for (int i = 0; i < length; i++)
            {
                if (horizontal)
                    result.Add(new Point(col + i, row));
                else
                    result.Add(new Point(col, row + i));
            }

            return result;
        }
    }

    public class battleship_state
    {
        public int me = 1;                              // 1 or 2

        public List<battleship_ship> fleet = new List<battleship_ship>();

        // Where my fleet is, and what has been shot at it.
        public int[,] my_grid = new int[battleship_rules.grid_size,
                                        battleship_rules.grid_size];

        // My own record of the other fleet, as I have shot at it.
        public int[,] their_grid = new int[battleship_rules.grid_size,
                                           battleship_rules.grid_size];

        public bool fleet_ready;

        // The shot I am waiting to hear back about, or -1, -1.
        public int my_pending_col = -1;
        public int my_pending_row = -1;

        public string my_last_shot = "";
        public string their_last_shot = "";

        public int hits_on_me;
        public int hits_on_them;

        public bool finished;
        public int winner;          // 1 or 2, or 0 while undecided

        // Whose turn it is to shoot next.
        public int next_to_fire = 1;
    }

    public static class battleship_rules
    {
        public const int grid_size = 10;
        /// <summary>
        /// This must equal the sum of ship_lengths, because shot_at_me declares W when hits_on_me
        /// reaches it.
        /// </summary>
        public const int total_ship_cells = 17;     // 5 + 4 + 3 + 3 + 2

        // The fleet, largest ship first.
        public static readonly int[] ship_lengths = { 5, 4, 3, 3, 2 };

        // Cell contents
        public const int cell_water = 0;
        /// <summary>
        /// Both are 0 because a new int array is all zeros, so my_grid starts as water and
        /// their_grid as unknown. my_grid uses ship, hit and miss, and their_grid uses hit, miss,
        /// sunk and pending.
        /// </summary>
        public const int cell_unknown = 0;
        public const int cell_ship = 1;
        public const int cell_hit = 2;
        public const int cell_miss = 3;
        public const int cell_sunk = 4;
        public const int cell_pending = 5;

        // a1 ... j10, column then row.

        public static string square_name(int col, int row)
        {
            // col 0..9 maps to a..j and the row is shown plus one: (4, 4) is e5 and (9, 9) is j10.
            return "" + (char)('a' + col) + (row + 1);
        }

        // Returns false for "x1", "j0", "j11" and so on.
        public static bool parse_square(string text, out int col, out int row)
        {
            col = -1;
            row = -1;

            if (text == null)
                return false;

            // Two or three characters: one column letter and a row of one or two digits, a1 to
            // j10.
            if (text.Length < 2 || text.Length > 3)
                return false;

            // An upper-case or other letter gives a column outside 0..9 and is rejected below. On
            // false, col and row may hold partial values and are not to be used.
            col = text[0] - 'a';

            if (!int.TryParse(text.Substring(1), out row))
                return false;

            // Rows are written from 1 but stored from 0, so j10 is col 9, row 9.
            row = row - 1;

            if (col < 0 || col >= grid_size)
                return false;

            if (row < 0 || row >= grid_size)
                return false;

            return true;
        }

        // h5: h for horizontal (goes right), v for vertical (goes down).
        // The square is the top or the left end of the ship.

        public static string ship_to_string(battleship_ship ship)
        {
            string direction = ship.horizontal ? "h" : "v";
            return square_name(ship.col, ship.row)
                + direction + ship.length;
        }

        public static battleship_ship ship_from_string(string code)
        {
            // a1h2 is the shortest well-formed code, at four characters.
            if (code == null || code.Length < 4)
                return null;

            // The direction letter ends the square, whatever length follows.
            int dir = code.IndexOfAny(new char[] { 'h', 'v' }, 1);

            // Searching from index 1 skips a column letter h. In h7v3 the direction is at index 2,
            // giving square h7 and length 3. A dir of 1 would leave a one-letter square.
            if (dir < 2)
                return null;

            if (dir >= code.Length - 1)
                return null;

            int col;
            int row;

            if (!parse_square(code.Substring(0, dir), out col, out row))
                return null;

            int length;

            // The length is not checked here, since fleet_is_valid rejects any length outside the
            // fleet.
            if (!int.TryParse(code.Substring(dir + 1), out length))
                return null;

            battleship_ship ship = new battleship_ship();
            ship.col = col;
            ship.row = row;
            ship.horizontal = (code[dir] == 'h');
            ship.length = length;

            return ship;
        }

        public static string fleet_to_string(List<battleship_ship> fleet)
        {
            List<string> parts = new List<string>();

            foreach (battleship_ship ship in fleet)
                parts.Add(ship_to_string(ship));

            return string.Join(".", parts);
        }

        public static List<battleship_ship> fleet_from_string(string text)
        {
            List<battleship_ship> result = new List<battleship_ship>();

            if (text == null)
                return null;

            // An empty text or a stray dot gives an empty part, which fails to parse and rejects
            // the fleet.
            string[] parts = text.Split('.');

            foreach (string part in parts)
            {
                battleship_ship ship = ship_from_string(part);

                if (ship == null)
                    return null;

                result.Add(ship);
            }

            // A fleet drawn by the other player is checked here, because it
            // comes from someone else's computer.
            if (!fleet_is_valid(result))
                return null;

            return result;
        }

        // A fleet is valid when it is the agreed ships, all on the grid, no
        // two of them on the same square, and no two of them touching -- not
        // even diagonally.
        public static bool fleet_is_valid(List<battleship_ship> fleet)
        {
            // fleet must not be null. Remove takes one match at a time, so the two 3s pass but a
            // third 3 fails.
            if (fleet.Count != ship_lengths.Length)
                return false;

            // The lengths must be exactly the fleet, each once.
            List<int> wanted = new List<int>(ship_lengths);

            foreach (battleship_ship ship in fleet)
                if (!wanted.Remove(ship.length))
                    return false;

            bool[,] claimed = new bool[grid_size, grid_size];

            foreach (battleship_ship ship in fleet)
            {
                foreach (Point cell in ship.cells())
                {
                    // Bounds are checked before claimed is indexed, so an off-grid ship returns
                    // false instead of throwing.
                    if (cell.X < 0 || cell.X >= grid_size)
                        return false;

                    if (cell.Y < 0 || cell.Y >= grid_size)
                        return false;

                    if (claimed[cell.X, cell.Y])
                        return false;
                }

                // Keep the ground around this ship clear as soon as it is
                // laid, so the next one is checked against it.
                foreach (Point cell in ship.cells())
                {
                    // Each ship claims its own cells and all eight neighbours of each, after its
                    // own cells were checked, so it never clashes with itself. a1h5 claims a1 to
                    // f2, so a2h4 then lands on a claimed square while a3h4 does not. Touching
                    // works both ways, so the order of the ships does not change the result.
                    for (int dc = -1; dc <= 1; dc++)
                    {
                        for (int dr = -1; dr <= 1; dr++)
                        {
                            int c = cell.X + dc;
                            int r = cell.Y + dr;

                            if (c < 0 || c >= grid_size)
                                continue;

                            if (r < 0 || r >= grid_size)
                                continue;

                            claimed[c, r] = true;
                        }
                    }
                }
            }

            return true;
        }

        // A fleet that is always valid, drawn at random for each game.  Each
        // ship gets up to 200 tries; when one will not fit, the whole fleet
        // starts over.  After 1000 failed fleets a fixed one is used.
        public static List<battleship_ship> random_fleet(Random random)
        {
            for (int attempt = 0; attempt < 1000; attempt++)
            {
                List<battleship_ship> fleet =
                    new List<battleship_ship>();

                bool stuck = false;

                // Lengths come largest first, so the long ships go down while the board is
                // emptiest.
                foreach (int length in ship_lengths)
                {
                    bool placed = false;

                    for (int tries = 0; tries < 200 && !placed; tries++)
                    {
                        battleship_ship ship =
                            new battleship_ship();

                        ship.horizontal = (random.Next(2) == 0);
                        ship.length = length;

                        if (ship.horizontal)
                        {
                            // The start range keeps the whole ship on the grid. A horizontal
                            // 5-ship starts in columns 0..5 and ends by column 9.
                            ship.col = random.Next(grid_size - length + 1);
                            ship.row = random.Next(grid_size);
                        }
                        else
                        {
                            ship.col = random.Next(grid_size);
                            ship.row = random.Next(grid_size - length + 1);
                        }

                        // The candidate is added, tested against the ships already laid, and
                        // removed if it clashes.
                        fleet.Add(ship);

                        if (fleet_fits_so_far(fleet))
                            placed = true;
                        else
                            fleet.RemoveAt(fleet.Count - 1);
                    }

                    if (!placed)
                    {
                        stuck = true;
                        break;
                    }
                }

                // fleet_is_valid also checks the count and lengths, which fleet_fits_so_far does
                // not.
                if (!stuck && fleet_is_valid(fleet))
                    return fleet;
            }

            // This fixed fleet is the one self_check shows is accepted.
            return fleet_from_string("a1h5.a3h4.a5h3.a7h3.a9h2");
        }

        // Whether the ships laid down so far go together without touching,
        // and stay on the grid.
        private static bool fleet_fits_so_far(List<battleship_ship> fleet)
        {
            // This is the same test as fleet_is_valid without the count and length rules, so a
            // part fleet can pass. It is rebuilt from scratch on every call.
            bool[,] claimed = new bool[grid_size, grid_size];

            foreach (battleship_ship ship in fleet)
            {
                foreach (Point cell in ship.cells())
                {
                    if (cell.X < 0 || cell.X >= grid_size)
                        return false;

                    if (cell.Y < 0 || cell.Y >= grid_size)
                        return false;

                    if (claimed[cell.X, cell.Y])
                        return false;
                }

                foreach (Point cell in ship.cells())
                {
                    for (int dc = -1; dc <= 1; dc++)
                    {
                        for (int dr = -1; dr <= 1; dr++)
                        {
                            int c = cell.X + dc;
                            int r = cell.Y + dr;

                            if (c < 0 || c >= grid_size)
                                continue;

                            if (r < 0 || r >= grid_size)
                                continue;

                            claimed[c, r] = true;
                        }
                    }
                }
            }

            return true;
        }

        // A fresh game, with a random fleet laid.
        public static battleship_state new_state(Random random)
        {
            // fleet_ready is left false here, while replay sets it.
            battleship_state state = new battleship_state();
            state.fleet = random_fleet(random);
            place_fleet_on_grid(state);
            return state;
        }

        public static void place_fleet_on_grid(battleship_state state)
        {
            // A new grid wipes any hits and misses, so this belongs before any shot is applied.
            state.my_grid = new int[grid_size, grid_size];

            foreach (battleship_ship ship in state.fleet)
                foreach (Point cell in ship.cells())
                    state.my_grid[cell.X, cell.Y] = cell_ship;
        }

        // A shot at my fleet.  Returns the answer: M, H, S<n> or W.  A square
        // already shot at gets the same answer as before.
        public static string shot_at_me(battleship_state state,
                                        int col, int row)
        {
            // There is no bounds check here, so col and row must already be 0..9 or the array
            // access throws. This is set even for a repeated shot.
            state.their_last_shot = square_name(col, row);

            // A repeated shot changes nothing and counts no hit. my_grid never holds cell_sunk, so
            // a repeat on a sunk ship answers H, not S<n>.
            if (state.my_grid[col, row] == cell_hit ||
                state.my_grid[col, row] == cell_miss)
            {
                // Shot at where they have already shot.  The sender ought not
                // to send one, but if it arrives the answer is what the board
                // says.
                return (state.my_grid[col, row] == cell_miss) ? "M" : "H";
            }

            if (state.my_grid[col, row] != cell_ship)
            {
                state.my_grid[col, row] = cell_miss;
                return "M";
            }

            state.my_grid[col, row] = cell_hit;
            state.hits_on_me++;

            // The win test comes before the sunk test, so the seventeenth hit answers W, never
            // S<n>.
            if (state.hits_on_me >= total_ship_cells)
            {
                state.finished = true;
                return "W";
            }

            // Whether this hit finished a ship: S<n> if it did, H until then.
            foreach (battleship_ship ship in state.fleet)
            {
                bool hit_was_here = false;
                bool still_afloat = false;

                foreach (Point cell in ship.cells())
                {
                    if (cell.X == col && cell.Y == row)
                        hit_was_here = true;

                    if (state.my_grid[cell.X, cell.Y] == cell_ship)
                        still_afloat = true;
                }

                if (hit_was_here)
                {
                    if (still_afloat)
                        return "H";

                    return "S" + ship.length;
                }
            }

            return "H";
        }

        // The other player's answer to my pending shot, entered on my record
        // of their fleet.
        private static void answer_on_their_grid(battleship_state state,
                                                 string result)
        {
            int col = state.my_pending_col;
            int row = state.my_pending_row;

            // With no shot pending the answer is dropped. Pending is cleared after any answer, so
            // a second answer to the same shot is ignored, and an unknown answer leaves the square
            // marked pending.
            if (col < 0 || row < 0)
                return;

            if (result == "M")
            {
                state.their_grid[col, row] = cell_miss;
            }
            else if (result == "H")
            {
                state.their_grid[col, row] = cell_hit;
                state.hits_on_them++;
            }
            else if (result.StartsWith("S") || result == "W")
            {
                state.their_grid[col, row] = cell_hit;
                state.hits_on_them++;
                mark_sunk_from(state, col, row);
            }

            state.my_pending_col = -1;
            state.my_pending_row = -1;
        }

        // Marks the square that sank a ship, and the hits running out from
        // it in a straight line, as sunk.
        private static void mark_sunk_from(battleship_state state,
                                           int col, int row)
        {
            state.their_grid[col, row] = cell_sunk;

            // Follow the hits out in four directions while they agree.
            int[] dcs = { 1, -1, 0, 0 };
            int[] drs = { 0, 0, 1, -1 };

            for (int i = 0; i < 4; i++)
            {
                int c = col + dcs[i];
                int r = row + drs[i];

                // Ships never touch, so any hit lying in a straight line from the sinking square
                // belongs to the same ship. With hits on c5 and d5, a sink on e5 turns all three
                // to sunk. The walk stops at a miss, pending, unknown or sunk square.
                while (c >= 0 && c < grid_size && r >= 0 && r < grid_size &&
                       state.their_grid[c, r] == cell_hit)
                {
                    state.their_grid[c, r] = cell_sunk;
                    c += dcs[i];
                    r += drs[i];
                }
            }
        }

        // Splits a shot or an answer into its answer part and its square.
        // "e5" -> answer "", square "e5"; "M" -> answer "M", square "".
        public static bool split_payload(string payload,
                                         out string answer,
                                         out string square)
        {
            answer = "";
            square = "";

            // On false the outputs may hold partial text, so callers use them only on true.
            if (payload == null || payload == "")
                return false;

            int letters = 0;

            // Answer letters are upper case and column letters lower case, so the first character
            // decides the kind of payload. Anything else is taken as a bare square.
            if (payload[0] == 'M' || payload[0] == 'H' || payload[0] == 'W')
                letters = 1;
            else if (payload[0] == 'S')
            {
                letters = 1;

                while (letters < payload.Length &&
                       char.IsDigit(payload[letters]))
                    letters++;

                // A lone S with no digits, as in Se5, is rejected, while S3e5 gives answer S3 and
                // square e5.
                if (letters == 1)
                    return false;
            }

            answer = payload.Substring(0, letters);
            square = payload.Substring(letters);

            // An answer on its own, such as M or S3, is accepted with an empty square.
            if (square == "")
                return true;

            int col;
            int row;
            return parse_square(square, out col, out row);
        }

        // Mark a shot of mine as the one I am waiting on, so the answer has
        // somewhere to land.
        public static bool apply_my_shot(battleship_state state,
                                         string square)
        {
            int col;
            int row;

            if (!parse_square(square, out col, out row))
                return false;

            state.my_pending_col = col;
            state.my_pending_row = row;
            state.my_last_shot = square;
            // This overwrites whatever was recorded there until the answer lands.
            state.their_grid[col, row] = cell_pending;
            return true;
        }

        public static void apply_their_answer(battleship_state state,
                                              string answer)
        {
            answer_on_their_grid(state, answer);

            if (answer == "W")
            {
                state.finished = true;
                state.winner = state.me;
            }
        }

        public static string apply_their_shot(battleship_state state,
                                              string square)
        {
            int col;
            int row;

            // A bad square gives an empty answer and changes nothing.
            if (!parse_square(square, out col, out row))
                return "";

            string answer = shot_at_me(state, col, row);

            if (answer == "W")
            {
                state.finished = true;
                // This is the other player: 3 - 1 is 2 and 3 - 2 is 1.
                state.winner = 3 - state.me;
            }

            return answer;
        }

        // The whole game as seen by one player, built from its log.  Fleet is
        // entry 0.  Shots and answers then alternate: a shot, then the answer
        // to it.  A trailing shot of mine with no answer yet stays pending on
        // my record of the other fleet.
        public static battleship_state replay(List<string> entries,
                                              int my_player_number)
        {
            if (entries == null || entries.Count == 0)
                return null;

            battleship_state state =
                new battleship_state();

            // This should be 1 or 2. Any other value makes every shot count as theirs.
            state.me = my_player_number;
            // Entry 0 becomes this side's own fleet and goes through the full fleet checks. A bad
            // fleet fails the replay.
            state.fleet = fleet_from_string(entries[0]);

            if (state.fleet == null)
                return null;

            place_fleet_on_grid(state);
            state.fleet_ready = true;

            int last_shooter = 1;

            for (int i = 1; i < entries.Count; i++)
            {
                // Entry 1 is shot 1, entry 2 is answer 1, entry 3 is shot 2...
                int exchange = (i - 1) / 2;
                // i = 1 and 2 are exchange 0 (shot, answer), i = 3 and 4 are exchange 1, and i = 5
                // is the shot of exchange 2.
                bool is_shot = ((i - 1) % 2 == 0);

                // Exchange 0 is player 1 shooting at player 2.  Exchange 1 is
                // player 2 shooting at player 1.  Even exchanges are player
                // 1's shots, odd ones are player 2's.
                if (exchange % 2 == 0)
                    last_shooter = 1;
                else
                    last_shooter = 2;

                string answer;
                string square;

                if (!split_payload(entries[i], out answer, out square))
                    return null;

                if (is_shot)
                {
                    // A malformed entry, or one in the wrong slot, fails the whole replay with
                    // null rather than being skipped.
                    if (square == "" || answer != "")
                        return null;

                    // split_payload has already checked the square, so these calls do not fail on
                    // it.
                    if (last_shooter == my_player_number)
                    {
                        // My shot at their fleet.
                        apply_my_shot(state, square);
                    }
                    else
                    {
                        // Their shot at my fleet.
                        apply_their_shot(state, square);
                    }
                }
                else
                {
                    if (answer == "" || square != "")
                        return null;

                    // Only answers to my own shots change the state. The logged answer to their
                    // shot is never compared with what shot_at_me worked out.
                    if (last_shooter == my_player_number)
                    {
                        apply_their_answer(state, answer);
                    }
                    // An answer to their shot is the one this side gave.
                }
            }

            // Whose turn it is now: the player who did not shoot last.  A log
            // with only a fleet in it is the very first exchange, and player 1
            // fires first.
            int next = 3 - last_shooter;

            // last_shooter starts at 1, which would make player 2 next, but with no shots at all
            // player 1 goes first instead. In the self-check, seven entries end on exchange 2
            // (player 1), so next is 2. Four entries end on player 2's shot, so next is 1 even
            // though that shot still awaits its answer.
            if (entries.Count == 1)
                next = 1;

            state.next_to_fire = next;
            return state;
        }

        // Tests Battleship's own rules.  Returns "OK" when all pass, anything
        // else names the first failure.
        public static string self_check()
        {
            int col;
            int row;

            if (!parse_square("j10", out col, out row) ||
                col != 9 || row != 9)
                return "parse_square j10";

            if (parse_square("k1", out col, out row))
                return "parse_square k1 accepted";

            if (square_name(4, 4) != "e5")
                return "square_name e5";

            string five_ships =
                "a1h5.a3h4.a5h3.a7h3.a9h2";

            List<battleship_ship> fleet =
                fleet_from_string(five_ships);

            if (fleet == null)
                return "fixed fleet rejected";

            if (fleet_to_string(fleet) != five_ships)
                return "fleet round trip";

            if (fleet_from_string("a1h5.a2h4.a5h3.a7h3.a9h2") != null)
                return "touching fleet accepted";

            if (fleet_from_string("a1h5.a3h4.a5h3.a7h3") != null)
                return "short fleet accepted";

            // A fleet with ships in column h, whose letter is also a
            // direction.
            string in_column_h =
                "a1v5.c1h4.h3h3.h7v3.d10h2";

            if (fleet_from_string(in_column_h) == null)
                return "fleet with a ship in column h rejected";

            if (fleet_to_string(fleet_from_string(in_column_h))
                != in_column_h)
                return "column h round trip";

            // Random fleets must always be valid.
            Random random = new Random(7);

            // The fixed seed keeps this check repeatable.
            for (int i = 0; i < 50; i++)
            {
                if (!fleet_is_valid(random_fleet(random)))
                    return "random fleet invalid";
            }

            // Three shots played through the log, with hits and a miss.
            List<string> entries = new List<string>();

            entries.Add(five_ships);
            entries.Add("a1");
            entries.Add("H");       // answer to that shot: hit my ship
            entries.Add("j10");
            entries.Add("M");       // my shot missed
            entries.Add("b1");
            entries.Add("H");       // answer to b1

            // As player 2, a1 and b1 are player 1's shots at me and j10 is mine. The H answers are
            // not read, and the M lands on j10.
            battleship_state state = replay(entries, 2);

            if (state == null)
                return "replay failed";

            if (state.my_grid[0, 0] != cell_hit ||
                state.my_grid[1, 0] != cell_hit)
                return "hits on me not marked";

            if (state.their_grid[9, 9] != cell_miss)
                return "my miss not marked";

            if (state.next_to_fire != 2)
                return "player 2 should fire next";

            if (state.my_pending_col != -1)
                return "no shot should be pending";

            // While my own shot is still in the air the square is marked
            // pending.
            battleship_state mid_flight =
                replay(entries.GetRange(0, 4), 2);

            if (mid_flight == null ||
                mid_flight.their_grid[9, 9] != cell_pending)
                return "pending shot not marked";

            if (mid_flight.next_to_fire != 1)
                return "player 1 should answer and fire next";

            // What a hit, a sink and an end of game look like, and that the
            // right one is given as each shot at the fleet is answered.
            string answer_to_c1 = shot_at_me(state, 2, 0);

            if (answer_to_c1 != "H")
                return "c1 should be H";

            // a1h5 covers a1 to e1, and a1 and b1 are already hit, so d1 is H and e1 sinks it.
            shot_at_me(state, 3, 0);
            string last_of_ship = shot_at_me(state, 4, 0);

            if (last_of_ship != "S5")
                return "e1 should sink the 5-ship, got " + last_of_ship;

            if (state.hits_on_me != 5)
                return "hits_on_me should be 5";

            // Sink every ship for player 1, and the seventeenth hit is W.
            battleship_state me =
                replay(new List<string>(new string[] { five_ships }), 1);

            foreach (battleship_ship ship in me.fleet)
            {
                foreach (Point cell in ship.cells())
                {
                    last_of_ship = shot_at_me(me, cell.X, cell.Y);
                }
            }

            // The last cell shot belongs to the 2-ship, but as the seventeenth hit it answers W,
            // not S2.
            if (last_of_ship != "W" || !me.finished)
                return "17th hit should be W";

            // Payloads: a sunk ship is one payload, a win is another.
            string a;
            string s;

            if (!split_payload("S3e5", out a, out s) ||
                a != "S3" || s != "e5")
                return "split S3e5";

            if (!split_payload("W", out a, out s) ||
                a != "W" || s != "")
                return "split W";

            if (!split_payload("e5", out a, out s) ||
                a != "" || s != "e5")
                return "split e5";

            if (split_payload("Xe5", out a, out s))
                return "split accepted X";

            // Row 55 is off the grid.
            if (split_payload("He55", out a, out s))
                return "split accepted e55";

            return "OK";
        }
    }
}
