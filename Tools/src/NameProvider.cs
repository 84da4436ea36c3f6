using System.Collections.Generic;
using Tools.Abstractions;

namespace Tools
{
    /// <summary>
    /// Names are the prefix followed by a sequence over the given characters, counted like
    /// spreadsheet columns: with "ab" and "V" they run Va, Vb, Vaa, Vab, Vba, ...
    /// </summary>
    public class NameProvider : INameProvider
    {
        private readonly string characters;
        private readonly string prefix;
        private long latestNumber;

        /// <summary>
        /// With shouldShuffleCharacters the characters are shuffled once, here, so that the names
        /// handed out in order do not tell the order in which they were handed out.
        /// </summary>
        public NameProvider(string characters, string prefix, bool shouldShuffleCharacters)
        {
            var characterList = new List<char>(characters);
            if (shouldShuffleCharacters)
            {
                characterList.LinearShuffle();
            }
            this.characters = new string(characterList.ToArray());
            this.prefix = prefix;
            latestNumber = 0;
        }

        public string GetNextName()
        {
            latestNumber++;
            string sequence = string.Empty;
            for (long n = latestNumber; n > 0; n = (n - 1) / characters.Length)
            {
                sequence = characters[(int)((n - 1) % characters.Length)] + sequence;
            }
            return prefix + sequence;
        }

        public void SetLatestName(string name)
        {
            latestNumber = 0;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            string sequence = name.StartsWith(prefix) ? name.Substring(prefix.Length) : name;
            foreach (char c in sequence)
            {
                latestNumber = latestNumber * characters.Length + characters.IndexOf(c) + 1;
            }
        }
    }
}
