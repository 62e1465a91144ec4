/*
 * Constants for values the ACE library reports or accepts: comment buffer states, archive and file
 * flag bits, host codes, and compression levels.
 */
using System;

namespace  AceDllWrapped
{
    public class Strucs
    {
        #region Constants
        // Comment States
        public const int ACE_COMMENT_OK = 0;
        public const int ACE_COMMENT_SMALLBUF = 1;
        public const int ACE_COMMENT_NONE = 255;

        // Archive Flags
        public const int ACE_ARCFLAG_MAINCOMMENT = 0x0002;
        /// <summary>
        /// Archive flags are single bits, tested with &amp;. For example, a Flags value of 0x8800
        /// has ACE_ARCFLAG_SOLID (0x8000) and ACE_ARCFLAG_MULTIVOLUME (0x0800) set, and no other
        /// flag.
        /// </summary>
        public const int ACE_ARCFLAG_SFX = 0x0200;
        public const int ACE_ARCFLAG_LIMITSFXJR = 0x0400;
        public const int ACE_ARCFLAG_MULTIVOLUME = 0x0800;
        public const int ACE_ARCFLAG_AV = 0x1000;
        public const int ACE_ARCFLAG_RECOVERYREC = 0x2000;
        public const int ACE_ARCFLAG_LOCK = 0x4000;
        public const int ACE_ARCFLAG_SOLID = 0x8000;

        // Host Codes
        public const int ACE_HOST_MSDOS = 0;
        public const int ACE_HOST_OS2 = 1;
        public const int ACE_HOST_WIN32 = 2;

        // File Flags
        public const int ACE_FILEFLAG_FILECOMMENT = 0x0002;
        /// <summary>
        /// File flags reuse the 0x0002 and 0x8000 bits from the archive flags, so test each one
        /// only against the flags word it came from.
        /// </summary>
        public const int ACE_FILEFLAG_SPLITBEFORE = 0x1000;
        public const int ACE_FILEFLAG_SPLITAFTER = 0x2000;
        public const int ACE_FILEFLAG_PASSWORD = 0x4000;
        public const int ACE_FILEFLAG_SOLID = 0x8000;

        // Comression Levels
        public const int ACE_LEVEL_STORE = 0;
        /// <summary>
        /// Levels rise in steps of one, from 0 for store to 5 for best.
        /// </summary>
        public const int ACE_LEVEL_FASTEST = 1;
        public const int ACE_LEVEL_FAST = 2;
        public const int ACE_LEVEL_NORMAL = 3;
        public const int ACE_LEVEL_GOOD = 4;
        public const int ACE_LEVEL_BEST = 5;
        #endregion
    }
}
