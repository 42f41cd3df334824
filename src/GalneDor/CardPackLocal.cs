using System.Collections.Generic;

namespace GalneDor
{
    /// <summary>
    /// Local save for player's card collection.
    /// </summary>
    public class CardPackLocal
    {
        /// <summary>
        /// Starts empty for a fresh save; the list allows duplicate identifiers.
        /// </summary>
        public List<string> cards = new List<string>();
    }
}
