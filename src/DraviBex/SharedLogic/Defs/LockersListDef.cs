using System;

namespace DraviBex.SharedLogic.Defs
{
    /// <summary>
    /// One locker of the list Id; a tournament with that list is open once all are unlocked.
    /// </summary>
    [Serializable]
    public class LockersListDef
    {
        public string Id;
        public string LockerId;
    }
}
