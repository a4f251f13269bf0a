using System;
using System.Collections.Generic;
using System.Globalization;

namespace VarAC
{
    // One position of a chess game: the board and what rule-state the next
    // move depends on.
    public class chess_position
    {
        // board[rank, file]; rank 0 is the white back rank. White pieces
        // are upper-case letters, black pieces lower-case letters, and an
        // empty square is '.'.
        public char[,] board = new char[8, 8];

        // whose turn it is, and what is still allowed of castling
        public bool white_to_move = true;
        /// <summary>
        /// These flags are only ever cleared, in perform. castling_moves also checks that the king
        /// and rook still stand on their squares, so the flags alone do not allow a castle.
        /// </summary>
        public bool white_can_castle_kingside = true;
        public bool white_can_castle_queenside = true;
        public bool black_can_castle_kingside = true;
        public bool black_can_castle_queenside = true;

        // the file a pawn may be taken en passant on, -1 when none
        public int en_passant_file = -1;

        // a copy of the position, used to test moves without changing the game
        public chess_position copy()
        {
            // Every field must be copied here. legal_moves and move_to_san play trial moves on
            // copies, and a field left out would start at its default. Cloning a char array copies
            // the squares, so a trial board never shares squares with the game.
            chess_position result = new chess_position();
            result.board = (char[,])(this.board.Clone());
            result.white_to_move = this.white_to_move;
            result.white_can_castle_kingside = this.white_can_castle_kingside;
            result.white_can_castle_queenside = this.white_can_castle_queenside;
            result.black_can_castle_kingside = this.black_can_castle_kingside;
            result.black_can_castle_queenside = this.black_can_castle_queenside;
            result.en_passant_file = this.en_passant_file;
            return result;
        }
    }

    // Chess rules: the start position, which moves are legal, and check,
    // checkmate and the other results.
    // A move is given as its start and end square and, for a pawn that
    // reaches the last rank, the letter q for the queen it becomes - "e2e4", "e7e8q".
    // Castling is the king's move: "e1g1", and taking en passant is the
    // pawn's move: "e5d6".
    public static class chess_rules
    {
        // the starting position
        public static chess_position start_position()
        {
            chess_position p = new chess_position();
            string[] lines = new string[8];
            // lines[0] becomes rank 0 and each string is read by file, so the king lands on file 4
            // and the rooks on files 0 and 7, which are the squares castling_moves and perform
            // expect.
            lines[0] = "RNBQKBNR";
            lines[1] = "PPPPPPPP";
            lines[2] = "........";
            lines[3] = "........";
            lines[4] = "........";
            lines[5] = "........";
            lines[6] = "pppppppp";
            lines[7] = "rnbqkbnr";
            for (int rank = 0; rank < 8; rank++)
            {
                for (int file = 0; file < 8; file++)
                {
                    p.board[rank, file] = lines[rank][file];
                }
            }
            return p;
        }

        // which colour a piece belongs to
        public static bool is_white(char piece)
        {
            // Empty squares give false, the same as black pieces, so callers must test for '.'
            // before reading false as black.
            if (piece == '.') return false;
            return Char.IsUpper(piece);
        }

        // whether a rank and file (0-7) lie on the board
        private static bool on_board(int rank, int file)
        {
            if (rank < 0 || rank > 7) return false;
            if (file < 0 || file > 7) return false;
            return true;
        }

        // the name of a square, for example "e2"
        public static string square_name(int rank, int file)
        {
            // 97 is the code of 'a': file 4 and rank 1 give "e2".
            char letter = (char)(97 + file);
            int number = rank + 1;
            return letter.ToString() + number.ToString();
        }

        // the rank and file of a square name, false when it is no square on the board
        private static bool parse_square(string name, out int rank, out int file)
        {
            rank = -1;
            file = -1;
            // On failure the out values keep the computed numbers rather than -1. For example,
            // "i9" gives file 8 and rank 8, which on_board rejects.
            if (name.Length != 2) return false;
            file = name[0] - 97;
            rank = name[1] - 49;
            return on_board(rank, file);
        }

        // the position a game stands in after all its moves, null if one of them is
        // not legal. An empty game is the starting position.
        public static chess_position replay(List<string> moves)
        {
            chess_position p = start_position();
            foreach (string move in moves)
            {
                // The position may be partly played when a move fails, but it is dropped and null
                // is returned.
                if (!apply_move(p, move)) return null;
            }
            return p;
        }

        // plays a move on a position and tells whether it was legal
        public static bool apply_move(chess_position p, string uci)
        {
            if (uci == null) return false;
            // Trimming and lower-casing let " E2E4 " match the list, which holds lower-case text
            // only.
            uci = uci.Trim().ToLower();
            if (uci.Length != 4 && uci.Length != 5) return false;
            // Only text found in the legal list gets through, so both squares below always parse
            // and the return values can be ignored. A promotion must carry the q, because the list
            // never holds it without one.
            List<string> legal = legal_moves(p);
            if (!legal.Contains(uci)) return false;
            int from_rank;
            int from_file;
            parse_square(uci.Substring(0, 2), out from_rank, out from_file);
            int to_rank;
            int to_file;
            parse_square(uci.Substring(2, 2), out to_rank, out to_file);
            // The fifth letter is not read here, because perform always makes a queen.
            perform(p, from_rank, from_file, to_rank, to_file);
            return true;
        }

        // all moves that are legal in a position, as uci text
        public static List<string> legal_moves(chess_position p)
        {
            List<string> result = new List<string>();
            foreach (string move in pseudo_moves(p))
            {
                int from_rank;
                int from_file;
                parse_square(move.Substring(0, 2), out from_rank, out from_file);
                int to_rank;
                int to_file;
                parse_square(move.Substring(2, 2), out to_rank, out to_file);
                chess_position trial = p.copy();
                perform(trial, from_rank, from_file, to_rank, to_file);
                // perform has already turned the move over to the other side in trial, so the
                // mover's colour is taken from p. This filter is also what stops a king from
                // stepping onto an attacked square.
                if (!king_in_check(trial, p.white_to_move))
                {
                    result.Add(move);
                }
            }
            return result;
        }

        // directions of the eight knight moves and the eight king moves
        private static readonly int[,] knight_steps = new int[,] {
            { 1, 2 }, { 2, 1 }, { 2, -1 }, { 1, -2 },
            { -1, -2 }, { -2, -1 }, { -2, 1 }, { -1, 2 } };
        private static readonly int[,] king_steps = new int[,] {
            { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 },
            { -1, 0 }, { -1, -1 }, { 0, -1 }, { 1, -1 } };
        private static readonly int[,] bishop_steps = new int[,] {
            { 1, 1 }, { 1, -1 }, { -1, 1 }, { -1, -1 } };
        private static readonly int[,] rook_steps = new int[,] {
            { 1, 0 }, { -1, 0 }, { 0, 1 }, { 0, -1 } };

        // all moves the pieces could make, without testing for check
        private static List<string> pseudo_moves(chess_position p)
        {
            List<string> result = new List<string>();
            bool white = p.white_to_move;
            for (int rank = 0; rank < 8; rank++)
            {
                for (int file = 0; file < 8; file++)
                {
                    char piece = p.board[rank, file];
                    if (piece == '.') continue;
                    if (is_white(piece) != white) continue;
                    switch (Char.ToUpper(piece))
                    {
                        case 'L':
                            break;
                        case 'M':
                            break;
                        case 'O':
                            break;
                        case 'P':
                            pawn_moves(p, rank, file, white, result);
                            break;
                        case 'N':
                            step_moves(p, rank, file, white, knight_steps, result);
                            break;
                        case 'B':
                            slide_moves(p, rank, file, white, bishop_steps, result);
                            break;
                        case 'R':
                            slide_moves(p, rank, file, white, rook_steps, result);
                            break;
                        case 'Q':
                            slide_moves(p, rank, file, white, bishop_steps, result);
                            slide_moves(p, rank, file, white, rook_steps, result);
                            break;
                        case 'K':
                            step_moves(p, rank, file, white, king_steps, result);
                            castling_moves(p, rank, file, white, result);
                            break;
                    }
                }
            }
            return result;
        }

        // whether a piece of the given colour may stand on a square
        private static bool can_land(chess_position p, int rank, int file, bool white)
        {
            if (!on_board(rank, file)) return false;
            char target = p.board[rank, file];
            if (target == '.') return true;
            if (is_white(target) != white) return true;
            return false;
        }

        // the move is stored as its start and end square
        private static void add_move(List<string> result, int from_rank, int from_file,
                                     int to_rank, int to_file)
        {
            result.Add(square_name(from_rank, from_file) + square_name(to_rank, to_file));
        }

        // a pawn move, which may end on the last rank, where it becomes a queen
        private static void pawn_moves(chess_position p, int rank, int file, bool white,
                                       List<string> result)
        {
            int direction = 1;
            int start_rank = 1;
            int last_rank = 7;
            if (!white)
            {
                direction = -1;
                start_rank = 6;
                last_rank = 0;
            }
            int forward = rank + direction;
            // one or two squares forward, when the square is free
            if (on_board(forward, file) && p.board[forward, file] == '.')
            {
                add_pawn_move(result, rank, file, forward, file, last_rank);
                int two_forward = rank + 2 * direction;
                // rank is tested first, so two_forward is read only from the start rank, where it
                // is rank 3 or 4 and always on the board. A two-square move never reaches the last
                // rank, so add_move is enough.
                if (rank == start_rank && p.board[two_forward, file] == '.')
                {
                    add_move(result, rank, file, two_forward, file);
                }
            }
            // captures diagonally forward, and en passant after a two-square move
            foreach (int side in new int[] { -1, 1 })
            {
                int side_rank = forward;
                int side_file = file + side;
                if (!on_board(side_rank, side_file)) continue;
                char target = p.board[side_rank, side_file];
                if (target != '.' && is_white(target) != white)
                {
                    add_pawn_move(result, rank, file, side_rank, side_file, last_rank);
                }
                else if (target == '.' && p.en_passant_file == side_file)
                {
                    // only when the pawn stands on the right rank for it
                    int en_passant_rank = 4;
                    // en_passant_file was set by the opponent's last move. The rank test makes
                    // sure the pawn beside this one is the pawn that just moved two squares. For
                    // example, after e2e4 a7a6 e4e5 d7d5 the file is 3, and the pawn on e5 (rank
                    // 4) may go to d6.
                    if (!white) en_passant_rank = 3;
                    if (rank == en_passant_rank)
                    {
                        // The destination is rank 5 or 2, never the last rank, so no q is added.
                        add_move(result, rank, file, side_rank, side_file);
                    }
                }
            }
        }

        // a pawn move, marked with q when it reaches the last rank
        private static void add_pawn_move(List<string> result, int from_rank, int from_file,
                                          int to_rank, int to_file, int last_rank)
        {
            // A promotion is listed only with q, so "e7e8" on its own is never legal.
            if (to_rank == last_rank)
            {
                // a pawn on the last rank always becomes a queen
                result.Add(square_name(from_rank, from_file)
                           + square_name(to_rank, to_file) + 'q');
                return;
            }
            add_move(result, from_rank, from_file, to_rank, to_file);
        }

        // moves that stop after one square (knight and king)
        private static void step_moves(chess_position p, int rank, int file, bool white,
                                       int[,] steps, List<string> result)
        {
            for (int direction = 0; direction < steps.GetLength(0); direction++)
            {
                int to_rank = rank + steps[direction, 0];
                int to_file = file + steps[direction, 1];
                if (can_land(p, to_rank, to_file, white))
                {
                    add_move(result, rank, file, to_rank, to_file);
                }
            }
        }

        // moves that may go any number of squares (bishop, rook and queen)
        private static void slide_moves(chess_position p, int rank, int file, bool white,
                                        int[,] steps, List<string> result)
        {
            for (int direction = 0; direction < steps.GetLength(0); direction++)
            {
                int to_rank = rank + steps[direction, 0];
                int to_file = file + steps[direction, 1];
                while (can_land(p, to_rank, to_file, white))
                {
                    add_move(result, rank, file, to_rank, to_file);
                    // An enemy piece is added as a capture and then ends the line. can_land
                    // already stops the line at an own piece and at the edge.
                    if (p.board[to_rank, to_file] != '.') break;
                    to_rank = to_rank + steps[direction, 0];
                    to_file = to_file + steps[direction, 1];
                }
            }
        }

        // castling, when the king and the rook are still on their squares and
        // no square between them is attacked
        private static void castling_moves(chess_position p, int rank, int file, bool white,
                                           List<string> result)
        {
            int home_rank = 0;
            bool kingside = p.white_can_castle_kingside;
            bool queenside = p.white_can_castle_queenside;
            char rook = 'R';
            if (!white)
            {
                home_rank = 7;
                kingside = p.black_can_castle_kingside;
                queenside = p.black_can_castle_queenside;
                rook = 'r';
            }
            // The king must be on file 4 of its home rank, so castling flags left set never let a
            // king castle from another square.
            if (rank != home_rank || file != 4) return;
            // A king in check may not castle.
            if (king_in_check(p, white)) return;
            // kingside: the rook on h, the squares f and g free and not attacked
            if (kingside && p.board[home_rank, 7] == rook
                && p.board[home_rank, 5] == '.' && p.board[home_rank, 6] == '.'
                && !square_attacked(p, home_rank, 5, !white)
                && !square_attacked(p, home_rank, 6, !white))
            {
                // The g square is tested here as well as by the check filter in legal_moves.
                add_move(result, rank, file, home_rank, 6);
            }
            // queenside: the rook on a, the squares b, c and d free, c and d not attacked
            if (queenside && p.board[home_rank, 0] == rook
                && p.board[home_rank, 1] == '.' && p.board[home_rank, 2] == '.'
                && p.board[home_rank, 3] == '.'
                && !square_attacked(p, home_rank, 3, !white)
                && !square_attacked(p, home_rank, 2, !white))
            {
                // The b square must be empty but may be attacked, because only the rook passes
                // over it.
                add_move(result, rank, file, home_rank, 2);
            }
        }

        // plays a move that is already known to be legal
        private static void perform(chess_position p, int from_rank, int from_file,
                                    int to_rank, int to_file)
        {
            // captured is read before the board changes. en passant is told apart from a normal
            // capture by captured being '.'.
            char piece = p.board[from_rank, from_file];
            char captured = p.board[to_rank, to_file];
            bool white = is_white(piece);
            char kind = Char.ToUpper(piece);
            // en passant takes the pawn behind the square it moves to
            if (kind == 'P' && from_file != to_file && captured == '.')
            {
                // The taken pawn stands on the mover's start rank and the destination file. For
                // example, e5d6 clears d5.
                p.board[from_rank, to_file] = '.';
            }
            p.board[to_rank, to_file] = piece;
            p.board[from_rank, from_file] = '.';
            // castling also moves the rook
            if (kind == 'K' && to_file - from_file == 2)
            {
                // Every other king move shifts at most one file, so a shift of two files only
                // comes from castling. The rook goes from h to f here, and from a to d below.
                p.board[from_rank, 5] = p.board[from_rank, 7];
                p.board[from_rank, 7] = '.';
            }
            if (kind == 'K' && from_file - to_file == 2)
            {
                p.board[from_rank, 3] = p.board[from_rank, 0];
                p.board[from_rank, 0] = '.';
            }
            // This comes after the piece is placed, so it overwrites the pawn's letter.
            if (kind == 'P' && (to_rank == 0 || to_rank == 7))
            {
                // a pawn on the last rank becomes a queen of its own colour
                if (white) p.board[to_rank, to_file] = 'Q';
                else p.board[to_rank, to_file] = 'q';
            }
            // a pawn two squares forward may be taken en passant next move
            p.en_passant_file = -1;
            // The file is reset on every move above, so the right to take en passant lasts one
            // move. A two-square move keeps its file, so from_file equals to_file.
            if (kind == 'P' && Math.Abs(to_rank - from_rank) == 2)
            {
                p.en_passant_file = from_file;
            }
            // castling is lost when the king moves and when a rook leaves its corner
            if (kind == 'K')
            {
                if (white)
                {
                    p.white_can_castle_kingside = false;
                    p.white_can_castle_queenside = false;
                }
                else
                {
                    p.black_can_castle_kingside = false;
                    p.black_can_castle_queenside = false;
                }
            }
            // Clearing on the start corner covers a rook that leaves. Clearing on the end corner
            // (below) covers a rook captured on its corner. Extra clearing does no harm, since
            // nothing sets a flag back.
            if (from_rank == 0 && from_file == 0) p.white_can_castle_queenside = false;
            if (from_rank == 0 && from_file == 7) p.white_can_castle_kingside = false;
            if (from_rank == 7 && from_file == 0) p.black_can_castle_queenside = false;
            if (from_rank == 7 && from_file == 7) p.black_can_castle_kingside = false;
            if (to_rank == 0 && to_file == 0) p.white_can_castle_queenside = false;
            if (to_rank == 0 && to_file == 7) p.white_can_castle_kingside = false;
            if (to_rank == 7 && to_file == 0) p.black_can_castle_queenside = false;
            if (to_rank == 7 && to_file == 7) p.black_can_castle_kingside = false;
            // The turn flips last. Callers read the flipped value as the side to move after the
            // move.
            p.white_to_move = !p.white_to_move;
        }

        // the move in san form before it is played; the position is not changed
        public static string move_to_san(chess_position p, string uci)
        {
            int from_rank;
            int from_file;
            parse_square(uci.Substring(0, 2), out from_rank, out from_file);
            int to_rank;
            int to_file;
            parse_square(uci.Substring(2, 2), out to_rank, out to_file);
            // The squares are read without checks, and unlike apply_move the text is not trimmed
            // or lower-cased, so uci must be a legal move in p, before it is played.
            char piece = p.board[from_rank, from_file];
            char kind = Char.ToUpper(piece);
            string text;
            // a king moving two squares is castling
            if (kind == 'K' && to_file - from_file == 2)
            {
                text = "O-O";
            }
            else if (kind == 'K' && from_file - to_file == 2)
            {
                text = "O-O-O";
            }
            else if (kind == 'P')
            {
                if (from_file != to_file)
                {
                    // A pawn capture names its own file, as in "exd5". en passant is written the
                    // same way, since only the change of file is tested.
                    text = ((char)(97 + from_file)).ToString() + "x" + square_name(to_rank, to_file);
                }
                else
                {
                    text = square_name(to_rank, to_file);
                }
                // "=Q" comes before any "+" or "#" added below.
                if (to_rank == 0 || to_rank == 7) text = text + "=Q";
            }
            else
            {
                bool others_can_go = false;
                bool same_file = false;
                bool same_rank = false;
                // Only a piece with the same letter, so the same kind and colour, that can legally
                // reach the same square counts. A pinned piece does not count.
                foreach (string other in legal_moves(p))
                {
                    if (other.Substring(2, 2) != uci.Substring(2, 2)) continue;
                    if (other.Substring(0, 2) == uci.Substring(0, 2)) continue;
                    int other_rank;
                    int other_file;
                    parse_square(other.Substring(0, 2), out other_rank, out other_file);
                    if (p.board[other_rank, other_file] != piece) continue;
                    others_can_go = true;
                    if (other_file == from_file) same_file = true;
                    if (other_rank == from_rank) same_rank = true;
                }
                string from_part = "";
                if (others_can_go)
                {
                    // The file is used first, the rank when the files match, and the whole square
                    // when both match. For example, knights on c3 and d4 both reach b5, so c3b5 is
                    // "Ncb5".
                    if (!same_file) from_part = ((char)(97 + from_file)).ToString();
                    else if (!same_rank) from_part = (from_rank + 1).ToString();
                    else from_part = square_name(from_rank, from_file);
                }
                string capture_part = "";
                if (p.board[to_rank, to_file] != '.') capture_part = "x";
                text = kind.ToString() + from_part + capture_part + square_name(to_rank, to_file);
            }
            // check and mate come after the move
            chess_position after = p.copy();
            perform(after, from_rank, from_file, to_rank, to_file);
            // after.white_to_move is the side just given check. When it has no legal reply, the
            // check is mate.
            if (king_in_check(after, after.white_to_move))
            {
                if (legal_moves(after).Count == 0) text = text + "#";
                else text = text + "+";
            }
            return text;
        }

        // how a game stands: "*" while it is in progress, otherwise "1-0", "0-1"
        // or "1/2-1/2"
        public static string game_result(List<string> moves)
        {
            chess_position p = replay(moves);
            // A list with an illegal move is reported as still in progress.
            if (p == null) return "*";
            if (legal_moves(p).Count > 0) return "*";
            // No legal move and no check is stalemate.
            if (!king_in_check(p, p.white_to_move)) return "1/2-1/2";
            // The side to move is mated, so white to move means black won.
            if (p.white_to_move) return "0-1";
            return "1-0";
        }

        // A game as PGN: the seven tag pairs and the moves in san.
        // The date is given by the caller, so that a test can control it.
        public static string game_to_pgn(List<string> moves, string event_name, string site,
                                         DateTime date, string white, string black)
        {
            string result = game_result(moves);
            string eol = Environment.NewLine;
            string text = "";
            text = text + "[Event \"" + event_name + "\"]" + eol;
            text = text + "[Site \"" + site + "\"]" + eol;
            // The invariant culture keeps the digits and the dot separators fixed, whatever the
            // machine's culture is.
            text = text + "[Date \"" + date.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture) + "\"]" + eol;
            text = text + "[Round \"-\"]" + eol;
            text = text + "[White \"" + white + "\"]" + eol;
            text = text + "[Black \"" + black + "\"]" + eol;
            text = text + "[Result \"" + result + "\"]" + eol;
            text = text + eol;
            // the moves, each with its number, lines kept to 80 letters
            List<string> parts = new List<string>();
            chess_position p = start_position();
            for (int index = 0; index < moves.Count; index++)
            {
                string part = "";
                // Index 0 gives "1. " and index 2 gives "2. ". Black's move has no number and
                // follows white's on the same line.
                if (index % 2 == 0) part = (index / 2 + 1).ToString() + ". ";
                // The san is taken before apply_move, because move_to_san reads the position from
                // before the move.
                string move = moves[index] == null ? "" : moves[index].Trim().ToLower();
                if (!legal_moves(p).Contains(move)) break;
                part = part + move_to_san(p, move);
                parts.Add(part);
                // The loop stops at the first move that is refused, before that move's text is
                // added. game_result is then "*".
                if (!apply_move(p, moves[index])) break;
            }
            parts.Add(result);
            string line = "";
            foreach (string part in parts)
            {
                // A line is broken only when it already holds text, so a part longer than 80
                // letters still gets a line of its own. The 1 counts the space. A number and its
                // move form one part, so "1. e4" is never split.
                if (line != "" && line.Length + 1 + part.Length > 80)
                {
                    text = text + line + eol;
                    line = "";
                }
                if (line == "") line = part;
                else line = line + " " + part;
            }
            text = text + line + eol;
            return text;
        }

        // whether the king is attacked on its own square
        public static bool king_in_check(chess_position p, bool white)
        {
            char king = 'K';
            if (!white) king = 'k';
            for (int rank = 0; rank < 8; rank++)
            {
                for (int file = 0; file < 8; file++)
                {
                    if (p.board[rank, file] == king)
                    {
                        // Only the first matching king is tested.
                        return square_attacked(p, rank, file, !white);
                    }
                }
            }
            // no king at all - will not happen in a legal position
            return false;
        }

        // whether a square is attacked by any piece of the given colour
        public static bool square_attacked(chess_position p, int rank, int file, bool by_white)
        {
            // a pawn attacks one square forward on both sides
            int forward = rank - 1;
            // A white pawn that attacks a square stands one rank below it. For example, e4 is
            // attacked from d3 or f3.
            char pawn = 'P';
            if (!by_white)
            {
                forward = rank + 1;
                pawn = 'p';
            }
            if (on_board(forward, file - 1) && p.board[forward, file - 1] == pawn) return true;
            if (on_board(forward, file + 1) && p.board[forward, file + 1] == pawn) return true;
            // knight, king, and the sliding pieces
            if (attacked_by_step(p, rank, file, by_white, knight_steps, 'N')) return true;
            // The king is included so that a king cannot step next to the other king.
            if (attacked_by_step(p, rank, file, by_white, king_steps, 'K')) return true;
            // The queen is counted in both slide calls by attacked_by_slide.
            if (attacked_by_slide(p, rank, file, by_white, bishop_steps, 'B')) return true;
            if (attacked_by_slide(p, rank, file, by_white, rook_steps, 'R')) return true;
            return false;
        }

        // whether a piece that moves one square can reach a square
        private static bool attacked_by_step(chess_position p, int rank, int file,
                                             bool by_white, int[,] steps, char kind)
        {
            char wanted = kind;
            if (!by_white) wanted = Char.ToLower(kind);
            for (int direction = 0; direction < steps.GetLength(0); direction++)
            {
                int from_rank = rank + steps[direction, 0];
                int from_file = file + steps[direction, 1];
                if (on_board(from_rank, from_file) && p.board[from_rank, from_file] == wanted)
                {
                    return true;
                }
            }
            return false;
        }

        // whether a sliding piece can reach a square, stopped by pieces in between
        private static bool attacked_by_slide(chess_position p, int rank, int file,
                                              bool by_white, int[,] steps, char kind)
        {
            char wanted = kind;
            char queen = 'Q';
            if (!by_white)
            {
                wanted = Char.ToLower(kind);
                queen = 'q';
            }
            for (int direction = 0; direction < steps.GetLength(0); direction++)
            {
                int rank_at = rank + steps[direction, 0];
                int file_at = file + steps[direction, 1];
                while (on_board(rank_at, file_at))
                {
                    char found = p.board[rank_at, file_at];
                    if (found != '.')
                    {
                        // The first piece met ends the line, whether it belongs to the attacker or
                        // not.
                        if (found == wanted || found == queen) return true;
                        break;
                    }
                    rank_at = rank_at + steps[direction, 0];
                    file_at = file_at + steps[direction, 1];
                }
            }
            return false;
        }

        // The position for the castling tests: both sides have brought out their
        // kingside knight and bishop, so white may castle kingside.
        private static chess_position castle_before_castling()
        {
            List<string> moves = new List<string>();
            moves.Add("e2e4"); moves.Add("e7e5");
            moves.Add("g1f3"); moves.Add("b8c6");
            moves.Add("f1c4"); moves.Add("f8c5");
            return replay(moves);
        }

        // Checks the chess rules and returns "OK" when they all hold, otherwise
        // a list of what failed.
        public static string self_check()
        {
            string result = "";
            chess_position p = start_position();
            // 20 is 16 pawn moves and 4 knight moves.
            if (legal_moves(p).Count != 20) result = result + "start position should have 20 moves; ";
            // scholar's mate, white mates on move 4
            List<string> mate = new List<string>();
            mate.Add("e2e4"); mate.Add("e7e5");
            mate.Add("d1h5"); mate.Add("b8c6");
            mate.Add("f1c4"); mate.Add("g8f6");
            mate.Add("h5f7");
            chess_position finished = replay(mate);
            // The finished position has black to move, so black's king is the one tested.
            if (finished == null) result = result + "scholar's mate moves rejected; ";
            else if (legal_moves(finished).Count != 0 || !king_in_check(finished, false))
            {
                result = result + "scholar's mate not detected; ";
            }
            // castling after the pieces came out
            chess_position castled = castle_before_castling();
            if (castled == null || !legal_moves(castled).Contains("e1g1")) result = result + "kingside castling missing; ";
            // apply_move changes castled, and the rook is tested only when the castle was played.
            if (castled != null && apply_move(castled, "e1g1") && castled.board[0, 5] != 'R') result = result + "castling did not move the rook; ";
            // en passant: after e2e4 a7a6 e4e5 d7d5 the e5 pawn may take the d5 pawn
            chess_position taken = replay(new List<string>() { "e2e4", "a7a6", "e4e5", "d7d5" });
            if (taken == null || !legal_moves(taken).Contains("e5d6")) result = result + "en passant missing; ";
            // board[4, 3] is d5, the square of the pawn that was taken.
            if (taken != null && apply_move(taken, "e5d6") && taken.board[4, 3] != '.') result = result + "en passant did not remove the pawn; ";
            // the game as PGN
            List<string> game = new List<string>();
            game.Add("e2e4"); game.Add("e7e5");
            game.Add("d1h5"); game.Add("b8c6");
            game.Add("f1c4"); game.Add("g8f6");
            game.Add("h5f7");
            string pgn = game_to_pgn(game, "HamPlay", "VarAC", new DateTime(2026, 11, 9),
                                     "N0CALL", "N1CALL");
            if (!pgn.Contains("1. e4 e5 2. Qh5 Nc6 3. Bc4 Nf6 4. Qxf7# 1-0"))
            {
                result = result + "PGN of scholar's mate wrong: " + pgn + "; ";
            }
            if (!pgn.Contains("[Date \"2026.11.09\"]")) result = result + "PGN date wrong; ";
            // castling in san, and a knight move that must be told apart
            chess_position before = castle_before_castling();
            if (move_to_san(before, "e1g1") != "O-O") result = result + "PGN castling wrong; ";
            chess_position apart = replay(new List<string>() { "g1f3", "a7a6", "f3d4", "a6a5", "b1c3", "a5a4" });
            // The knights on c3 and d4 both reach b5, and their files differ, so the file letter
            // is enough.
            if (apart == null || move_to_san(apart, "c3b5") != "Ncb5") result = result + "PGN knight disambiguation wrong; ";
            // a game in progress has no result yet
            if (game_result(new List<string>() { "e2e4" }) != "*") result = result + "PGN result of a game in progress wrong; ";
            // an illegal move is refused and leaves the position alone
            chess_position later = start_position();
            // e2e5 moves a pawn three squares, which is never legal.
            if (apply_move(later, "e2e5")) result = result + "illegal move accepted; ";
            if (result == "") return "OK";
            return result;
        }
    }
}
