using System;
using System.Collections.Generic;
using System.Text;

namespace AlriTra
{
    public static class Encoder
    {
        //creates instance of class 'Random'
        static Random rnd = new Random();

        public static string EncodeWord(string input)
        {
            // Any exception makes the method return null instead of throwing. Callers must check
            // for null.
            try
            {
                string result = string.Empty;
                //encodes each UTF-8 byte of the string into binary
                foreach (byte utf8Byte in Encoding.UTF8.GetBytes(input))
                {
                    string bin = Convert.ToString(utf8Byte, 2);
                    // Convert.ToString drops leading zeroes, so this is 8 minus the significant
                    // bit count. A byte has at least 1 bit, which keeps zeroes between 0 and 7
                    // and fits the 3-bit field.
                    int zeroes = 8 - bin.Length;
                    int filler = rnd.Next(8);
                    // Each byte becomes a 3-bit count of leading zeroes dropped from its
                    // binary form, a 3-bit filler count, that many random bits, the significant
                    // bits, then random padding as long as the dropped zeroes. Every byte
                    // takes 14 + filler bits. For 'A' (1000001, 7 bits) that is 3+3+filler+7+1.
                    result = string.Format("{0}{1}{2}{3}{4}{5}",
                        result,
                        Convert.ToString(zeroes, 2).PadLeft(3, '0'), 
                        Convert.ToString(filler, 2).PadLeft(3, '0'), 
                        RandomBinaryString(filler), 
                        bin, 
                        RandomBinaryString(zeroes));
                }
                //reverses resulted string
                char[] arr = result.ToCharArray();
                Array.Reverse(arr);
                result = new string(arr);
                //calculates number of bits required to round up to next 8-bit byte
                int length = 8 - (result.Length + 3) % 8;
                if (length == 8) { length = 0; }
                // After the second reversal this yields: reversed length bits, then the character
                // bits in original order, then reversed padding. DecodeWord depends on exactly
                // this layout.
                result = string.Format("{0}{1}{2}",
                    RandomBinaryString(length),
                    result,
                    Convert.ToString(length, 2).PadLeft(3, '0'));
                //reverses resulted string again
                arr = result.ToCharArray();
                Array.Reverse(arr);
                result = new string(arr);
                //encodes result into octal
                string octalResult = string.Empty;
                for (int i = 0; i < result.Length; i += 8)
                {
                    // Octal digits are not padded, so a byte becomes 1 to 3 digits. The random 8
                    // or 9 between them can never occur in an octal digit, and DecodeWord splits
                    // on it.
                    string oct = Convert.ToString(Convert.ToInt32(result.Substring(i, 8), 2), 8);
                    octalResult = string.Format("{0}{1}{2}",
                        octalResult,
                        oct,
                        result.Length - i <= 8 ? "" : rnd.Next(8, 10).ToString());
                }
                //reverses resulted string again, for a third time
                arr = octalResult.ToCharArray();
                Array.Reverse(arr);
                octalResult = new string(arr);
                return octalResult;
            }
            catch { }
            return null;
        }
        public static string DecodeWord(string input)
        {
            try
            {
                //reverses input string
                char[] arr = input.ToCharArray();
                Array.Reverse(arr);
                string str = new string(arr);
                //splits input string into octal pieces
                string[] strs = str.Split(new char[2] { '8', '9' });
                str = string.Empty;
                //decodes each octal piece into binary format
                for (int i = 0; i < strs.Length; i++)
                {
                    int o = Convert.ToInt32(strs[i], 8);
                    str += Convert.ToString(o, 2).PadLeft(8, '0');
                }
                //reverses string again
                arr = str.ToCharArray();
                Array.Reverse(arr);
                str = new string(arr);
                //decodes 3 last bits for end of line, and removes extra end-of-line bits from input string
                int eol = Convert.ToInt32(str.Substring(str.Length - 3), 2);
                str = str.Substring(eol, str.Length - 3 - eol);
                //reverses string again
                arr = str.ToCharArray();
                Array.Reverse(arr);
                string bits = new string(arr);
                //decodes input string into bytes, and adds them to result
                List<byte> byteList = new List<byte>();
                while (bits.Length > 0)
                {
                    int zeroes = Convert.ToInt32(bits.Substring(0, 3), 2);
                    int filler = Convert.ToInt32(bits.Substring(3, 3), 2);
                    // Skip the 6 header bits and the filler, then take the significant bits. The
                    // next character starts 14 + filler bits later, because the trailing random
                    // bits match the dropped zeroes.
                    string value = bits.Substring(6 + filler, 8 - zeroes);
                    bits = bits.Substring(14 + filler);
                    byteList.Add(Convert.ToByte(value.PadLeft(8, '0'), 2));
                }
                // The bytes are the word's UTF-8 form, so every character round-trips.
                return Encoding.UTF8.GetString(byteList.ToArray());
            }
            catch { }
            return null;
        }
        public static string EncodeLine(string input)
        {
            try
            {
                string result = string.Empty;
                // These separator letters never appear in a word's digits 0 to 9 or in the text
                // separators "wrzip", so DecodeLine can split on any of them.
                string sep = "adgjl";
                //splits input string in 'word' parts
                string[] words = input.Split(new char[1] { ';' });
                //encodes all words into one string
                for (int i = 0; i < words.Length; i++)
                {
                    result += string.Format("{0}{1}",
                        EncodeWord(words[i]),
                        i < words.Length - 1 ? sep[rnd.Next(sep.Length)].ToString() : "");
                }
                //reverses result string
                char[] arr = result.ToCharArray();
                // DecodeLine reverses first, so the two reversals cancel out. A ';' in a word is
                // lost because it becomes a word break.
                Array.Reverse(arr);
                result = new string(arr);
                return result;
            }
            catch { }
            return null;
        }
        public static string DecodeLine(string input)
        {
            try
            {
                string result = string.Empty;
                //reverses input string
                char[] arr = input.ToCharArray();
                Array.Reverse(arr);
                string str = new string(arr);
                //splits input string into word parts
                string[] words = str.Split(new char[5] { 'a', 'd', 'g', 'j', 'l' });
                //decodes each word and adds them all to result
                for (int i = 0; i < words.Length; i++)
                {
                    result += string.Format("{0}{1}",
                        DecodeWord(words[i]),
                        i < words.Length - 1 ? ";" : "");
                }
                return result;
            }
            catch { }
            return null;
        }

        public static string EncodeText(string[] input)
        {
            try
            {
                string result = string.Empty;
                // These letters must stay disjoint from "adgjl" and from the digits, or DecodeText
                // would split inside a line.
                string sep = "wrzip";
                //encodes all lines into one string
                for (int i = 0; i < input.Length; i++)
                {
                    result += string.Format("{0}{1}",
                        EncodeLine(input[i]),
                        i < input.Length - 1 ? sep[rnd.Next(sep.Length)].ToString() : "");
                }
                //reverses result string
                char[] arr = result.ToCharArray();
                Array.Reverse(arr);
                result = new string(arr);
                return result;
            }
            catch { }
            return null;
        }
        public static string[] DecodeText(string input)
        {
            try
            {
                //reverses input string
                char[] arr = input.ToCharArray();
                Array.Reverse(arr);
                string str = new string(arr);
                //splits input string into string-array parts
                string[] lines = str.Split(new char[5] { 'w', 'r', 'z', 'i', 'p' });
                //decodes each line
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = DecodeLine(lines[i]);
                }
                return lines;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// returns a random binary string
        /// </summary>
        /// <param name="length">amount of bits</param>
        private static string RandomBinaryString(int length)
        {
            //returns empty string if length is 0
            string result = string.Empty;
            //gets random value for each bit and adds them together
            for (int i = 0; i < length; i++)
            {
                result += rnd.Next(2) < 1 ? "0" : "1";
            }
            return result;
        }
    }
}
