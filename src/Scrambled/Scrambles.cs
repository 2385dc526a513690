/*
 * Builds a 20-move cube scramble string by drawing a face-turn index for each move and turning it
 * into notation through the shared turn field. Every draw seeds a fresh Random from four
 * cryptographic random bytes, and a separate helper sums random digits in the same way.
 */
using System;
using System.Security.Cryptography;
using System.Threading;

namespace Scrambled
{
    public class Scrambles
    {
        /// <summary>
        /// NewTurn writes this and Scramble reads it straight after, so the two steps must stay in
        /// that order.
        /// </summary>
        string turn;

        // 魔方打乱公式产生
        public string Scramble()
        {
            // Joining null with a string gives just the string, so the result is twenty moves each
            // followed by a space, e.g. "R U' F ... ", ending in a space.
            string scramble = null;

            for (var i = 1; i <= 20; i++)
            {
                // Next(0, 12) yields 0 to 11, one index for each case in NewTurn.
                NewTurn(new Random(GetRandomSeed()).Next(0, 12));
                scramble = scramble + turn + " ";
                Thread.Sleep(10);
            }

            return scramble;
        }

        // 符号产生转换
        private void NewTurn(Int32 turnIndex)
        {
            // Even indexes give a clockwise face turn and odd ones its prime; an index outside 0
            // to 11 leaves turn unchanged.
            switch (turnIndex)
            {
                case 0:
                    turn = "R";
                    break;

                case 1:
                    turn = "R'";
                    break;

                case 2:
                    turn = "U";
                    break;

                case 3:
                    turn = "U'";
                    break;

                case 4:
                    turn = "D";
                    break;

                case 5:
                    turn = "D'";
                    break;

                case 6:
                    turn = "L";
                    break;

                case 7:
                    turn = "L'";
                    break;

                case 8:
                    turn = "F";
                    break;

                case 9:
                    turn = "F'";
                    break;

                case 10:
                    turn = "B";
                    break;

                case 11:
                    turn = "B'";
                    break;
            }
        }

        public static Int32 GetRandom(Int32 len)
        {
            var total = 0;
            // Sums len digits from 0 to 9, so len 3 gives 0 to 27, and a len of 0 or less returns
            // 0.
            var rd = new Random(GetRandomSeed());

            for (var i = 0; i < len; ++i)
            {
                total += rd.Next(0, 10);
                Thread.Sleep(10);
            }

            return total;
        }

        public static Int32 GetRandomSeed()
        {
            var bytes = new Byte[4];

            using (var provider = new RNGCryptoServiceProvider())
            {
                provider.GetBytes(bytes);
            }

            // The four bytes become any Int32, negative values included.
            return BitConverter.ToInt32(bytes, 0);
        }
    }
}
