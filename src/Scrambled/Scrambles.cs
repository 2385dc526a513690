using System;
using System.Security.Cryptography;
using System.Threading;

namespace Scrambled
{
    public class Scrambles
    {
        string temped;

        // 魔方打乱公式产生
        public string Scramble()
        {
            var oopp = 0;
            string stsrsrs = null;

            for (var i = 1; i <= 20; i++)
            {
                // A new Random is created for each move and seeded from RNGCryptoServiceProvider.
                // The value 0–11 selects one of 12 face turns.
                oopp = new Random(GetRandomSeed()).Next(0, 12);
                Newtemp(oopp);
                stsrsrs = stsrsrs + temped + " ";
                // Pauses 10 ms per move, so a 20-move scramble blocks the calling thread for at
                // least 200 ms.
                Thread.Sleep(10);
            }

            // The result has a trailing space after the last move.
            return stsrsrs;
        }

        // 符号产生转换
        private void Newtemp(Int32 newtemp)
        {
            // Even values are clockwise turns and odd values are the prime (counter-clockwise)
            // turn of the same face.
            switch (newtemp)
            {
                case 0:
                    temped = "R";
                    break;

                case 1:
                    temped = "R'";
                    break;

                case 2:
                    temped = "U";
                    break;

                case 3:
                    temped = "U'";
                    break;

                case 4:
                    temped = "D";
                    break;

                case 5:
                    temped = "D'";
                    break;

                case 6:
                    temped = "L";
                    break;

                case 7:
                    temped = "L'";
                    break;

                case 8:
                    temped = "F";
                    break;

                case 9:
                    temped = "F'";
                    break;

                case 10:
                    temped = "B";
                    break;

                case 11:
                    temped = "B'";
                    break;
            }
        }

        public static Int32 GetRandom(Int32 len)
        {
            var totle = 0;
            var rd = new Random(GetRandomSeed());

            for (var i = 0; i < len; ++i)
            {
                // Sums len digits 0–9, so the result ranges from 0 to 9·len.
                totle += rd.Next(0, 10);
                Thread.Sleep(10);
            }

            return totle;
        }

        public static Int32 GetRandomSeed()
        {
            var bytes = new Byte[4];

            using (var provider = new RNGCryptoServiceProvider())
            {
                provider.GetBytes(bytes);
            }

            // Four random bytes are read as an Int32, which may be negative.
            return BitConverter.ToInt32(bytes, 0);
        }
    }
}
