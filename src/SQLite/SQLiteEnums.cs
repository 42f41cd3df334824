/*
 * Holds option and result enums for the SQLite layer. CreateFlags and SQLiteOpenFlags are [Flags]
 * bit sets combined with |.
 */
using System;

namespace SQLite
{
    [Flags]
    public enum CreateFlags
    {
        None = 0x000,
        ImplicitPK = 0x001,
        ImplicitIndex = 0x002,
        /// <summary>
        /// AllImplicit equals ImplicitPK | ImplicitIndex, that is 0x001 | 0x002.
        /// </summary>
        AllImplicit = 0x003,
        AutoIncPK = 0x004,
        FullTextSearch3 = 0x100,
        FullTextSearch4 = 0x200,
    }

    public enum CreateTableResult
    {
        Created,
        Migrated,
    }

    public enum NotifyTableChangedAction
    {
        Insert,
        Update,
        Delete,
    }

    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 0x1,
        ReadWrite = 0x2,
        Create = 0x4,
        NoMutex = 0x8000,
        FullMutex = 0x10000,
        SharedCache = 0x20000,
        PrivateCache = 0x40000,
        ProtectionComplete = 0x00100000,
        ProtectionCompleteUnlessOpen = 0x00200000,
        /// <summary>
        /// 0x00300000 sets both the 0x00100000 and 0x00200000 bits, so HasFlag for either of those
        /// is also true here.
        /// </summary>
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        ProtectionNone = 0x00400000,
    }
}
