using System;

namespace DALogic
{
    /// <summary>
    /// Gives words of the lorem-ipsum placeholder text.
    /// </summary>
    public class Lorem
    {
        private static readonly string[] Words =
        {
            "lorem", "ipsum", "dolor", "sit", "amet", "consectetur", "adipiscing", "elit", "sed", "do",
            "eiusmod", "tempor", "incididunt", "ut", "labore", "et", "dolore", "magna", "aliqua", "enim",
            "ad", "minim", "veniam", "quis", "nostrud", "exercitation", "ullamco", "laboris", "nisi", "aliquip"
        };

        private readonly Random _random = new Random();

        /// <summary>
        /// Returns a random word of the lorem-ipsum word list.
        /// </summary>
        public string GetRandomWord()
        {
            return Words[_random.Next(Words.Length)];
        }
    }
}
