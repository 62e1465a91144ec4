/*
 * Named integer codes for the ACE library's callback interface, grouped into operations, callback
 * return values, callback structure types, and info, error, request and state codes. The groups
 * sit in separate numeric bands: operations, return codes and structure types are small values
 * counting up from zero, while infos start at 0x100, errors at 0x200, requests at 0x300 and states
 * at 0x400. The class holds only constants. The callback structs and delegates in WinAce.cs carry
 * the raw numbers as UInt32 fields or Int32 return values, which are compared against these.
 */
namespace AceDllWrapped
{
	/// <summary>
	/// Each value is const, so it is copied into a calling assembly when that assembly is compiled.
	/// A changed number only takes effect in callers once they are rebuilt.
	/// </summary>
	public class Callback
	{
        #region Constants
        //Operation
        public const int ACE_CALLBACK_OPERATION_LIST				= 0;
		/// <summary>
		/// Operations run from 0 to 18 without gaps. The callback structs keep an operation in a
		/// UInt32 Operation field, so comparing one with these int constants needs a cast, for
		/// example (int)header.Operation == ACE_CALLBACK_OPERATION_EXTRACT.
		/// </summary>
		public const int ACE_CALLBACK_OPERATION_TEST				= 1;
		public const int ACE_CALLBACK_OPERATION_ANALYZE				= 2;
		public const int ACE_CALLBACK_OPERATION_EXTRACT				= 3;
		public const int ACE_CALLBACK_OPERATION_ADD					= 4;
		public const int ACE_CALLBACK_OPERATION_REPACK				= 5;
		public const int ACE_CALLBACK_OPERATION_DELETE				= 6;
		public const int ACE_CALLBACK_OPERATION_REPAIR				= 7;
		public const int ACE_CALLBACK_OPERATION_SETCMT				= 8;
		public const int ACE_CALLBACK_OPERATION_ENCRYPT				= 9;
		public const int ACE_CALLBACK_OPERATION_KEEP				= 10;
		public const int ACE_CALLBACK_OPERATION_RECOVER				= 11;
		public const int ACE_CALLBACK_OPERATION_HEADSEARCH			= 12;
		public const int ACE_CALLBACK_OPERATION_RECRECSEARCH		= 13;
		public const int ACE_CALLBACK_OPERATION_ADDSFX				= 14;
		public const int ACE_CALLBACK_OPERATION_LOCK				= 15;
		public const int ACE_CALLBACK_OPERATION_ADDAV				= 16;
		public const int ACE_CALLBACK_OPERATION_ADDRECOVREC			= 17;
		public const int ACE_CALLBACK_OPERATION_REGISTER			= 18;
		#endregion

        #region Return Codes
        /// <summary>
        /// Return codes 0 to 2 are plain ints, the same Int32 type that the four callback delegates
        /// in WinAce.cs return.
        /// </summary>
        public const int ACE_CALLBACK_RETURN_OK						= 0;
		public const int ACE_CALLBACK_RETURN_NO						= 1;
		public const int ACE_CALLBACK_RETURN_CANCEL					= 2;
		#endregion
		
		#region Callback Types
		/// <summary>
		/// Types 0 to 8 follow the order in which WinAce.cs declares its callback structs, from
		/// sACECallbackGlobalStruc (0) to sACECallbackCRCCheckStruc (8). Under Pack = 1, each of
		/// those structs opens with StructureType, Code and Operation as UInt32 values at offsets
		/// 0, 4 and 8. StructureType can therefore be read from a callback's pointer before
		/// choosing the full struct to marshal it as.
		/// </summary>
		public const int ACE_CALLBACK_TYPE_GLOBAL					= 0;
		public const int ACE_CALLBACK_TYPE_ARCHIVE					= 1;
		public const int ACE_CALLBACK_TYPE_ARCHIVEDFILE				= 2;
		public const int ACE_CALLBACK_TYPE_REALFILE					= 3;
		public const int ACE_CALLBACK_TYPE_SPACE					= 4;
		public const int ACE_CALLBACK_TYPE_SFXFILE					= 5;
		public const int ACE_CALLBACK_TYPE_COPY						= 6;
		public const int ACE_CALLBACK_TYPE_PROGRESS					= 7;
		public const int ACE_CALLBACK_TYPE_CRCCHECK					= 8;
		#endregion

		#region Callback Infos

		/// <summary>
		/// Info codes are not contiguous: GENERALKEY stands alone at 0x100, followed by a run from
		/// 0x110 to 0x11D, then 0x140, then 0x150 to 0x151. Masking gives the band of any code, for
		/// example 0x11A &amp; 0xF00 is 0x100, while counting through the values would skip the
		/// gaps.
		/// </summary>
		public const int ACE_CALLBACK_INFO_GENERALKEY				= 0x100;
		public const int ACE_CALLBACK_INFO_TMPARCCREATE				= 0x110;
		public const int ACE_CALLBACK_INFO_TMPARCCREATEEND			= 0x111;
		public const int ACE_CALLBACK_INFO_ADDRECREC				= 0x112;
		public const int ACE_CALLBACK_INFO_ADDRECRECEND				= 0x113;
		public const int ACE_CALLBACK_INFO_RECREC					= 0x114;
		public const int ACE_CALLBACK_INFO_NORECREC					= 0x115;
		public const int ACE_CALLBACK_INFO_RECOVERED				= 0x116;
		public const int ACE_CALLBACK_INFO_NODAMAGE					= 0x117;
		public const int ACE_CALLBACK_INFO_FNDMAINHEAD				= 0x118;
		public const int ACE_CALLBACK_INFO_FILELISTCREATE			= 0x119;
		public const int ACE_CALLBACK_INFO_FILELISTCREATEEND		= 0x11A;
		public const int ACE_CALLBACK_INFO_FILESORT					= 0x11B;
		public const int ACE_CALLBACK_INFO_FILESORTEND				= 0x11C;
		public const int ACE_CALLBACK_INFO_COPYEND					= 0x11D;

		public const int ACE_CALLBACK_INFO_FILELISTADD				= 0x140;

		public const int ACE_CALLBACK_INFO_COPY						= 0x150;
		public const int ACE_CALLBACK_INFO_SORTING					= 0x151;
		#endregion

		#region Callback Errors

		// Critical Errors (abort operation)
		public const int ACE_CALLBACK_ERROR_MEMORY					= 0x200;
		/// <summary>
		/// Errors come in sub-bands starting at 0x200, 0x220, 0x240, 0x260 and 0x270, with 0x280 as
		/// the single code under the non-critical heading. A code is classed by comparing it with
		/// 0x280: 0x24B is below it and falls under the critical heading.
		/// </summary>
		public const int ACE_CALLBACK_ERROR_REGISTER				= 0x201;
		public const int ACE_CALLBACK_ERROR_READKEY					= 0x202;
		public const int ACE_CALLBACK_ERROR_WRITEKEY				= 0x203;
		public const int ACE_CALLBACK_ERROR_NOWINACEKEY				= 0x204;
		public const int ACE_CALLBACK_ERROR_NOACTIVEACEKEY			= 0x205;
		public const int ACE_CALLBACK_ERROR_UNCSPACE				= 0x206;

		public const int ACE_CALLBACK_ERROR_MODIFYVOLUME			= 0x220;
		public const int ACE_CALLBACK_ERROR_MODIFYLOCKEDARCHIVE		= 0x221;
		public const int ACE_CALLBACK_ERROR_AV						= 0x222;
		public const int ACE_CALLBACK_ERROR_TOODAMAGED				= 0x223;
		public const int ACE_CALLBACK_ERROR_ARCHIVEEXISTS			= 0x224;
		public const int ACE_CALLBACK_ERROR_OPENREPAIRARCHIVE		= 0x225;
		public const int ACE_CALLBACK_ERROR_OPENARCHIVEREAD			= 0x226;
		public const int ACE_CALLBACK_ERROR_OPENARCHIVEWRITE		= 0x227;
		public const int ACE_CALLBACK_ERROR_READARCHIVE				= 0x228;
		public const int ACE_CALLBACK_ERROR_WRITEARCHIVE			= 0x229;
		public const int ACE_CALLBACK_ERROR_ALREADYSFX				= 0x22A;
		public const int ACE_CALLBACK_ERROR_ADDSFXTOVOLUME			= 0x22B;
		public const int ACE_CALLBACK_ERROR_ARCHIVEBROKEN			= 0x22C;
		public const int ACE_CALLBACK_ERROR_ARCHIVESAVE				= 0x22D;
		public const int ACE_CALLBACK_ERROR_NOFILES					= 0x22E;
		public const int ACE_CALLBACK_ERROR_ISNOTANARCHIVE			= 0x22F;
		public const int ACE_CALLBACK_ERROR_TEMPDIRCREATE			= 0x230;
		public const int ACE_CALLBACK_ERROR_HIGHERVERSION			= 0x231;
		public const int ACE_CALLBACK_ERROR_CREATIONNAMEINUSE		= 0x240;

		public const int ACE_CALLBACK_ERROR_ENCRYPTIONCRC			= 0x242;
		public const int ACE_CALLBACK_ERROR_READ					= 0x243;
		public const int ACE_CALLBACK_ERROR_WRITE					= 0x244;
		public const int ACE_CALLBACK_ERROR_OPENREAD				= 0x245;
		public const int ACE_CALLBACK_ERROR_OPENWRITE				= 0x246;
		public const int ACE_CALLBACK_ERROR_FILENAMETOOLONG			= 0x247;
		public const int ACE_CALLBACK_ERROR_REPACKCRC				= 0x248;
		public const int ACE_CALLBACK_ERROR_EXCLUDEPATH				= 0x249;
		public const int ACE_CALLBACK_ERROR_METHOD					= 0x24A;
		public const int ACE_CALLBACK_ERROR_EXTRACTSPACE			= 0x24B;
		public const int ACE_CALLBACK_ERROR_CREATION				= 0x24C;
		public const int ACE_CALLBACK_ERROR_OVERWRITEDELETE			= 0x24D;

		public const int ACE_CALLBACK_ERROR_MOVEDELETE				= 0x260;

		public const int ACE_CALLBACK_ERROR_TEMPDIRSPACE			= 0x270;
		public const int ACE_CALLBACK_ERROR_ARCHIVESPACE			= 0x271;

		// Non-Critical Errors
		public const int ACE_CALLBACK_ERROR_READINGSFXFILE			= 0x280;

		#endregion

		#region Callback Requests

		/// <summary>
		/// Requests use the 0x300 band in steps of 0x20: REGISTER at 0x300, a run from 0x320 to
		/// 0x322, a run from 0x340 to 0x344, and 0x360 alone.
		/// </summary>
		public const int ACE_CALLBACK_REQUEST_REGISTER				= 0x300;
		public const int ACE_CALLBACK_REQUEST_MARKASSOLID			= 0x320;
		public const int ACE_CALLBACK_REQUEST_CHANGEVOLUME			= 0x321;
		public const int ACE_CALLBACK_REQUEST_ARCHIVEEXISTS			= 0x322;
		public const int ACE_CALLBACK_REQUEST_OVERWRITE				= 0x340;
		public const int ACE_CALLBACK_REQUEST_DELARCHIVEDSYSFILE	= 0x341;
		public const int ACE_CALLBACK_REQUEST_ADDBROKENFILE			= 0x342;
		public const int ACE_CALLBACK_REQUEST_PASSWORD				= 0x343;
		public const int ACE_CALLBACK_REQUEST_OVERWRITESYSFILE		= 0x344;

		public const int ACE_CALLBACK_REQUEST_MOVEDELREALSYSFILE	= 0x360;
		#endregion

		#region Callback States

		/// <summary>
		/// States are spread over 0x400, 0x410 to 0x411, 0x420 and 0x430. Masking with 0xF00 gives
		/// 0x400 for each of them, which separates them from the info, error and request bands.
		/// </summary>
		public const int ACE_CALLBACK_STATE_STARTARCHIVE			= 0x400;

		public const int ACE_CALLBACK_STATE_STARTFILE				= 0x410;
		public const int ACE_CALLBACK_STATE_ENDNOCRCCHECK			= 0x411;

		public const int ACE_CALLBACK_STATE_PROGRESS				= 0x420;

		public const int ACE_CALLBACK_STATE_ENDCRCCHECK				= 0x430;
		#endregion
	}
}
