/*
 * Contract for a store that lists saved messages and accepts new ones.
 */
using System.Collections.Generic;

namespace MvcApplication4.Interfaces
{
    public interface ISimpleStorage
    {
        List<string> Messages { get; }

        void AddMessage(string message);
    }
}
