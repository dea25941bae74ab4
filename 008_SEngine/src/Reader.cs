/*
 * Loads saved text into named blocks of typed queues and hands the values back one at a time.
 * ReadFromFile reads the file, or its "_bk" backup when the file read fails, and can decrypt the
 * text. FromString splits the text into records and stores each as a ReadWriteData under its name
 * in a sorted dictionary. The Read methods remove from the front of a per-type list, so each key
 * and type must be read in the order it was stored. When FlagSettings.IgnoreKeysForSave is set,
 * the key argument is ignored and every read comes from the one block named by
 * FlagSettings.ForcedKey.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SEngine.Utils;

namespace SEngine
{
	public class Reader
	{
		#region Errors and Exceptions
		/// <summary>
		/// Every shown method either returns SUCCESS or throws. NO_KEY_FOUND and NO_VALUE_FOUND
		/// appear only as text inside exception messages.
		/// </summary>
		public enum ERROR_CODE
		{
			SUCCESS,
			NO_KEY_FOUND,
			NO_VALUE_FOUND
		}

		public enum ReaderWriterIOExceptionType
		{
			READ_FAIL,
			WRITE_FAIL,
			FILE_MISSING,
			MISC
		}

		/// <summary>
		/// The parameterless constructor leaves ErrorString null and ErrorCode at READ_FAIL, the
		/// enum's zero value. The constructor that takes only a string sets MISC.
		/// </summary>
		public class ReaderWriterIOException : System.Exception
		{
			public string ErrorString { get; protected set; }
			public ReaderWriterIOExceptionType ErrorCode { get; protected set; }

			protected internal ReaderWriterIOException() { }
			protected internal ReaderWriterIOException(string inError)
			{
				ErrorString = inError;
				ErrorCode = ReaderWriterIOExceptionType.MISC;
			}
			protected internal ReaderWriterIOException(string inError, ReaderWriterIOExceptionType inECode)
			{
				ErrorString = inError;
				ErrorCode = inECode;
			}
		}
		#endregion

		private static string m_backupAppend = "_bk";
		
		// backup as _filename_bk
		public static string GetBackupFileName( string _fileName )
		{
			// Example: "save.dat" becomes "save.dat_bk". ReadFromFile builds the same name inline
			// when the main file cannot be read.
			StringBuilder sb = new StringBuilder(_fileName);
			sb.Append(m_backupAppend);
			
			return sb.ToString();
		}
		
		/// <summary>
		/// The name is resolved through FilePathUtils.GetWritableFilePath_Android. Any exception
		/// while resolving or checking it returns false, so false covers both a missing file and a
		/// failed check.
		/// </summary>
		public static bool DoesFileExist(string _fileName, string directory = null)
		{
			try
			{
				return System.IO.File.Exists(FilePathUtils.GetWritableFilePath_Android(_fileName));
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Exceptions are swallowed, so the caller gets no signal if the file is still there.
		/// File.Delete does not throw for a file that is already missing.
		/// </summary>
		public static void DeleteFile( string _fileName )
		{	
			try
			{
				System.IO.File.Delete( FilePathUtils.GetWritableFilePath_Android( _fileName ) );
			}
			catch( System.Exception )
			{
			}
		}
		
		/// <summary>
		/// Set by ReadFromFile and carried over by the copy constructor. The backup name is built
		/// from it.
		/// </summary>
		private string m_originalFileName = string.Empty;
		private bool m_isEncryptionDecryptionEnabled = false;
		/// <summary>
		/// Keys are record names from the file. The values are the mutable blocks that the Read
		/// methods consume.
		/// </summary>
		private SortedDictionary<string, ReadWriteData> m_data;	// key , ReadWriteData
		/// <summary>
		/// When IgnoreKeysForSave is set, FromString reassigns this after each record and the Read
		/// methods use it instead of m_data. It stays null until then.
		/// </summary>
		private ReadWriteData rwd_forcedkey;
		
		/// <summary>
		/// Starts with an empty store, which FromString can fill from a string without reading a
		/// file.
		/// </summary>
		public Reader()
		{
			m_data = new SortedDictionary<string, ReadWriteData>();
		}
		
		/// <summary>
		/// ReadFromFile creates m_data itself, so this constructor needs no separate setup.
		/// </summary>
		public Reader( string _fileName, bool _isEncryptionDecryptionEnabled )
		{
			// init me
			this.ReadFromFile( _fileName, _isEncryptionDecryptionEnabled );
		}
		
		// reader copy constructor
		public Reader( Reader _rhs )
		{
			// The copy is a new dictionary over the same ReadWriteData objects. Reading a value
			// through either Reader removes it for both, but keys added by a later FromString on
			// one Reader are not shared.
			this.m_data = _rhs.GetCopyOfAllData();
			// rwd_forcedkey is shared the same way, so forced-key reads on the copy use the same block.
			this.rwd_forcedkey = _rhs.rwd_forcedkey;
			this.m_originalFileName = _rhs.m_originalFileName;
			this.m_isEncryptionDecryptionEnabled = _rhs.m_isEncryptionDecryptionEnabled;
		}
		
		public string OriginalFileName
		{
			get
			{
				return m_originalFileName;
			}
		}
		
		public bool IsEncryptionDecryptionEnabled
		{
			get
			{
				return m_isEncryptionDecryptionEnabled;
			}
		}
		
		public void ReadFromFile( string _fileName, bool _isEncryptionDecryptionEnabled, int userID = -1 ) 
		{
			// Each call makes a new dictionary, so calling again discards earlier records, even
			// when both reads then fail.
			m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;
			m_originalFileName = _fileName;
			m_data = new SortedDictionary<string, ReadWriteData>();

			// try to read file, if failure read backup, if failure, err
			string storedValue = string.Empty;
			// If the main file cannot be opened or read, the backup is tried. If that also fails,
			// storedValue stays empty, nothing is parsed and no exception leaves the method.
			try
			{
				// read from file
				using(StreamReader reader = new StreamReader(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
				{
					storedValue = reader.ReadToEnd();
				}
			}
			catch ( System.Exception readFailure )
			{
				Logger.Print( readFailure.Message );

				Logger.Log("Reader", readFailure.Message);
				
				try
				{
					StringBuilder backupFilePath = new StringBuilder(m_originalFileName);
					backupFilePath.Append(m_backupAppend);
					
					using(StreamReader backupReader = new StreamReader(FilePathUtils.GetWritableFilePath_Android(backupFilePath.ToString())))
					{
						storedValue = backupReader.ReadToEnd();
					}
				}
				catch ( System.Exception )
				{
					Logger.Print( readFailure.Message );

					Logger.Log("Reader", readFailure.Message);
					
					// we're both out of luck and out of files
				}
			}
			
			// convert string to data
			if((ThreadedSaveStatus.GetIsThreadedSave() == false) || ThreadedSaveStatus.AutoSimForPC)
			{
				// Parsing happens only when no threaded save is active or AutoSimForPC is set.
				// Otherwise the text is read but not used, and m_data stays empty.
				Logger.Print("Reader::read from file: " + _fileName + ", encrypted name: " + m_originalFileName);
				
				// Empty text, from an empty file or from two failed reads, skips both decryption
				// and parsing.
				if(string.IsNullOrEmpty(storedValue) == false)
				{
					if(IsEncryptionDecryptionEnabled)
					{
						// The whole file text is decrypted before it is split, so the delimiters
						// are only looked for in the decrypted text.
						storedValue = StringCipher.Decrypt(storedValue, PassPhrases.UserPrivateKey);
					}
					
					this.FromString(storedValue);
					
					// In AutoSimForPC mode the parsed text and a ReadSuccess state are stored in
					// ThreadedSaveStatus.
					if(ThreadedSaveStatus.AutoSimForPC)
					{
						ThreadedSaveStatus.LastLoadedString = storedValue;
						ThreadedSaveStatus.threadedWriteState = ThreadedWriteState.ReadSuccess;
					}
				}
			}
		}
		
		public void FromString( string _content )
		{
			// Only the first character of each configured delimiter string is used for splitting.
			char[] objectDelim = { Delimiters.g_saveLoadObjectDelim[0] };
			char[] queueDelim = { Delimiters.g_saveLoadPerQueueDelim[0] };
			
			// Empty pieces, such as the one after a trailing object delimiter, are skipped below.
			string[] objectSplit = _content.Split( objectDelim );
			for( int i = 0; i < objectSplit.Length; i++ )
			{
				if( string.IsNullOrEmpty( objectSplit[ i ] ) == false )
				{
					// split at delims
					string[] queueSplit = objectSplit[ i ].Split( queueDelim );
					// Index 0 is the record name. Indexes 1 to 14 are counts in the order bool,
					// int, long, sbyte, float, string, ushort, uint, short, byte, char, decimal,
					// double, ulong. The values start at index 15 and follow the same type order.
					string name = queueSplit[ 0 ];
					int b = System.Convert.ToInt32( queueSplit[ 1 ] );
					int i32 = System.Convert.ToInt32( queueSplit[ 2 ] );
					int i64 = System.Convert.ToInt32( queueSplit[ 3 ] );
					int sb = System.Convert.ToInt32( queueSplit[ 4 ] );
					int f = System.Convert.ToInt32( queueSplit[ 5 ] );
					int str = System.Convert.ToInt32( queueSplit[ 6 ] );
					int u16 = System.Convert.ToInt32( queueSplit[ 7 ] );
					int u32 = System.Convert.ToInt32( queueSplit[ 8 ] );
					int i16 = System.Convert.ToInt32( queueSplit[ 9 ] );
					int byt = System.Convert.ToInt32( queueSplit[ 10 ] );
					int ch = System.Convert.ToInt32( queueSplit[ 11 ] );
					int dec = System.Convert.ToInt32( queueSplit[ 12 ] );
					int dou = System.Convert.ToInt32( queueSplit[ 13 ] );
					int u64 = System.Convert.ToInt32( queueSplit[ 14 ] );
					
					// The counts are also used as the starting list capacities.
					ReadWriteData dataBlock = new ReadWriteData(b, i32, i64, sb, f, str, u16, u32, i16, byt, ch, dec, dou, u64);

					// offset starts at the last count index and is incremented before each use, so
					// the first value read is index 15. Example: bool count 1 and int count 2,
					// with the rest 0, put the bool at 15 and the ints at 16 and 17. Too few
					// fields throws IndexOutOfRangeException, and a field that does not parse as
					// its type makes Convert throw.
					int offset = 14;
					for( int j = 0; j < b; j++ )
					{
						dataBlock.queueOfBools.Add( Writer.StringToBool( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < i32; j++ )
					{
						dataBlock.queueOfInts.Add( System.Convert.ToInt32( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < i64; j++ )
					{
						dataBlock.queueOfLongs.Add( System.Convert.ToInt64( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < sb; j++ )
					{
						dataBlock.queueOfSBytes.Add( System.Convert.ToSByte( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < f; j++ )
					{
						// Floats, decimals and doubles are parsed with the invariant culture, so a
						// "." decimal point reads the same under any device locale.
						dataBlock.queueOfFloats.Add( System.Convert.ToSingle(queueSplit[ ++offset ], System.Globalization.CultureInfo.InvariantCulture ) );
					}
					for( int j = 0; j < str; j++ )
					{
						// Strings are stored exactly as split, with no unescaping.
						dataBlock.queueOfStrings.Add( queueSplit[ ++offset ] );
					}
					for( int j = 0; j < u16; j++ )
					{
						dataBlock.queueOfUShorts.Add( System.Convert.ToUInt16( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < u32; j++ )
					{
						dataBlock.queueOfUInts.Add( System.Convert.ToUInt32( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < i16; j++ )
					{
						dataBlock.queueOfShorts.Add( System.Convert.ToInt16( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < byt; j++ )
					{
						dataBlock.queueOfBytes.Add( System.Convert.ToByte( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < ch; j++ )
					{
						dataBlock.queueOfChars.Add( System.Convert.ToChar( queueSplit[ ++offset ] ) );
					}
					for( int j = 0; j < dec; j++ )
					{
						dataBlock.queueOfDecimals.Add( System.Convert.ToDecimal(queueSplit[ ++offset ], System.Globalization.CultureInfo.InvariantCulture ) );
					}
					for( int j = 0; j < dou; j++ )
					{
						dataBlock.queueOfDoubles.Add( System.Convert.ToDouble(queueSplit[ ++offset ], System.Globalization.CultureInfo.InvariantCulture ) );
					}
					for( int j = 0; j < u64; j++ )
					{
						dataBlock.queueOfULongs.Add( System.Convert.ToUInt64( queueSplit[ ++offset ] ) );
					}
					
					// Without IgnoreKeysForSave, a repeated name replaces the earlier block, so
					// the last record wins. With it set, Add is used and a repeated name throws
					// ArgumentException.
					if( !FlagSettings.IgnoreKeysForSave && m_data.ContainsKey( name ) == true )
					{
						Logger.Print( "overriding data because a duplicate key is found: " + name );
						this.m_data[ name ] = dataBlock;
					}
					else
					{
						this.m_data.Add( name, dataBlock );
					}
					
					// The forced block is looked up again by the ForcedKey name after each record
					// is stored.
					if( FlagSettings.IgnoreKeysForSave )
					{
						// hack - force read type elements per key
						rwd_forcedkey = m_data[ FlagSettings.ForcedKey ];
					}
				}
			}
		}

		/// <summary>
		/// Adds up the current lengths of the lists named below across every key. Reads remove
		/// values, so the total falls as values are consumed.
		/// </summary>
		public int ElementCount() 
		{
			int toReturn = 0;
			foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
			{
				toReturn += entry.Value.queueOfBools.Count;
				toReturn += entry.Value.queueOfInts.Count;
				toReturn += entry.Value.queueOfLongs.Count;
				toReturn += entry.Value.queueOfSBytes.Count;
				toReturn += entry.Value.queueOfFloats.Count;
				toReturn += entry.Value.queueOfStrings.Count;
				toReturn += entry.Value.queueOfUShorts.Count;
				toReturn += entry.Value.queueOfBytes.Count;
				toReturn += entry.Value.queueOfChars.Count;
				toReturn += entry.Value.queueOfDecimals.Count;
				toReturn += entry.Value.queueOfDoubles.Count;
				toReturn += entry.Value.queueOfULongs.Count;
			}
			
			return toReturn;
		}
		
		/// <summary>
		/// Returns the number of unread values of type T across all keys. A T with no branch below,
		/// such as Vector2, returns 0.
		/// </summary>
		public int Count<T>()
		{
			int returnValue = 0;

			if( typeof( T ) == typeof( bool ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfBools.Count;
				}
			}
			else if( typeof( T ) == typeof( int ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfInts.Count;
				}
			}
			else if( typeof( T ) == typeof( long ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfLongs.Count;
				}
			}
			else if( typeof( T ) == typeof( sbyte ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfSBytes.Count;
				}
			}
			else if( typeof( T ) == typeof( float ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfFloats.Count;
				}
			}
			else if( typeof( T ) == typeof( string ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfStrings.Count;
				}
			}
			else if( typeof( T ) == typeof( ushort ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfUShorts.Count;
				}
			}
			else if( typeof( T ) == typeof( byte ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfBytes.Count;
				}
			}
			else if( typeof( T ) == typeof( char ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfChars.Count;
				}
			}
			else if( typeof( T ) == typeof( decimal ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfDecimals.Count;
				}
			}
			else if( typeof( T ) == typeof( double ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfDoubles.Count;
				}
			}
			else if( typeof( T ) == typeof( ulong ) )
			{
				foreach( KeyValuePair<string, ReadWriteData> entry in m_data )
				{
					returnValue += entry.Value.queueOfULongs.Count;
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// In forced-key mode _key is ignored and rwd_forcedkey is returned, which is null if
		/// FromString never set it. The block is the live object, so reads or edits through it
		/// change this Reader's queues.
		/// </summary>
		public ERROR_CODE GetDataBlock( string _key, ref ReadWriteData _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey; 
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			_out = m_data[ _key ];

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Only the dictionary is new and the blocks are shared, so a Reader made by the copy
		/// constructor shares its queues with the source.
		/// </summary>
		public SortedDictionary<string, ReadWriteData> GetCopyOfAllData()
		{
			return new SortedDictionary<string, ReadWriteData>( m_data );
		}

		/// <summary>
		/// Every typed Read below follows this pattern. In forced-key mode it takes and removes
		/// element 0 of the forced block with no empty check, so an empty queue throws
		/// ArgumentOutOfRangeException. Otherwise it throws when the key is missing or its queue is
		/// empty, then removes and returns the front value. Example: a key stored with true then
		/// false returns true on the first call and false on the second.
		/// </summary>
		public ERROR_CODE ReadBool( string _key, ref bool _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfBools[ 0 ];
				rwd_forcedkey.queueOfBools.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfBools.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfBools[ 0 ];
			// RemoveAt(0) shifts the remaining values down, so index 0 is always the next unread
			// value.
			rwd.queueOfBools.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}			
		
		public ERROR_CODE ReadInt( string _key, ref int _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfInts[ 0 ];
				rwd_forcedkey.queueOfInts.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfInts.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfInts[ 0 ];
			rwd.queueOfInts.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Calls ReadInt, so both read from the same int queue.
		/// </summary>
		public ERROR_CODE ReadInt32( string _key, ref int _out )
		{
			return this.ReadInt( _key , ref _out );
		}
		
		public ERROR_CODE ReadLong( string _key, ref long _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfLongs[ 0 ];
				rwd_forcedkey.queueOfLongs.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfLongs.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfLongs[ 0 ];
			rwd.queueOfLongs.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Calls ReadLong, so both read from the same long queue.
		/// </summary>
		public ERROR_CODE ReadInt64( string _key, ref long _out )
		{
			return this.ReadLong( _key, ref _out );
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the sbyte list.
		/// </summary>
		public ERROR_CODE ReadSByte( string _key, ref sbyte _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfSBytes[ 0 ];
				rwd_forcedkey.queueOfSBytes.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfSBytes.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfSBytes[ 0 ];
			rwd.queueOfSBytes.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}

		/// <summary>
		/// Same pattern as ReadBool, on the float list. ReadVector2 and ReadVector3 read through
		/// this method.
		/// </summary>
		public ERROR_CODE ReadFloat( string _key, ref float _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfFloats[ 0 ];
				rwd_forcedkey.queueOfFloats.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfFloats.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfFloats[ 0 ];
			rwd.queueOfFloats.RemoveAt( 0 );
			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// The string comes back exactly as it was split from the record.
		/// </summary>
		public ERROR_CODE ReadString( string _key, ref string _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfStrings[ 0 ];
				rwd_forcedkey.queueOfStrings.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfStrings.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfStrings[ 0 ];
			rwd.queueOfStrings.RemoveAt( 0 );
			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Takes two floats, X then Y, from the key's float queue, so they must be stored next to
		/// each other with no other float of that key in between. The return codes are ignored, and
		/// a missing key or value shows up as the thrown exception.
		/// </summary>
		public Vector2 ReadVector2( string _key )
		{
			float val = 0.0f;
			this.ReadFloat( _key, ref val );
			Vector2 tempValue;
			tempValue.X = val;
			this.ReadFloat( _key, ref val );
			tempValue.Y = val;
			return tempValue;
		}
		
		/// <summary>
		/// Works like ReadVector2 with a third float for Z, so each call takes three floats.
		/// </summary>
		public Vector3 ReadVector3( string _key )
		{
			float val = 0.0f;
			this.ReadFloat( _key, ref val );
			Vector3 tempValue;
			tempValue.X = val;
			this.ReadFloat( _key, ref val );
			tempValue.Y = val;
			this.ReadFloat( _key, ref val );
			tempValue.Z = val;
			return tempValue;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the ushort list.
		/// </summary>
		public ERROR_CODE ReadUShort( string _key, ref ushort _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfUShorts[ 0 ];
				rwd_forcedkey.queueOfUShorts.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfUShorts.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfUShorts[ 0 ];
			rwd.queueOfUShorts.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}

		/// <summary>
		/// The stored long is used as DateTime ticks. A value outside the tick range makes the
		/// DateTime constructor throw ArgumentOutOfRangeException.
		/// </summary>
		public DateTime ReadDateTime( string _key )
		{
			long dataStore = 0;
			this.ReadLong( _key, ref dataStore );
			return new DateTime ( dataStore );
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the uint list.
		/// </summary>
		public ERROR_CODE ReadUInt( string _key, ref uint _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfUInts[ 0 ];
				rwd_forcedkey.queueOfUInts.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfUInts.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfUInts[ 0 ];
			rwd.queueOfUInts.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the short list.
		/// </summary>
		public ERROR_CODE ReadShort( string _key, ref short _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfShorts[ 0 ];
				rwd_forcedkey.queueOfShorts.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfShorts.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfShorts[ 0 ];
			rwd.queueOfShorts.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the byte list.
		/// </summary>
		public ERROR_CODE ReadByte( string _key, ref byte _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfBytes[ 0 ];
				rwd_forcedkey.queueOfBytes.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfBytes.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfBytes[ 0 ];
			rwd.queueOfBytes.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the char list, which was filled by Convert.ToChar in
		/// FromString.
		/// </summary>
		public ERROR_CODE ReadChar( string _key, ref char _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfChars[ 0 ];
				rwd_forcedkey.queueOfChars.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfChars.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfChars[ 0 ];
			rwd.queueOfChars.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the decimal list.
		/// </summary>
		public ERROR_CODE ReadDecimal( string _key, ref decimal _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfDecimals[ 0 ];
				rwd_forcedkey.queueOfDecimals.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfDecimals.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfDecimals[ 0 ];
			rwd.queueOfDecimals.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the double list.
		/// </summary>
		public ERROR_CODE ReadDouble( string _key, ref double _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfDoubles[ 0 ];
				rwd_forcedkey.queueOfDoubles.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfDoubles.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}
			
			_out = rwd.queueOfDoubles[ 0 ];
			rwd.queueOfDoubles.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
		
		/// <summary>
		/// Same pattern as ReadBool, on the ulong list, the last of the typed queues in the record
		/// order.
		/// </summary>
		public ERROR_CODE ReadULong( string _key, ref ulong _out )
		{
			if( FlagSettings.IgnoreKeysForSave == true )
			{
				_out = rwd_forcedkey.queueOfULongs[ 0 ];
				rwd_forcedkey.queueOfULongs.RemoveAt( 0 );
				return ERROR_CODE.SUCCESS;
			}
			
			if( m_data.ContainsKey( _key ) == false )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_KEY_FOUND: " + _key );
			}
			
			ReadWriteData rwd = m_data[ _key ];
			if( rwd.queueOfULongs.Count == 0 )
			{
				throw new System.Exception( "Reader::ERROR_CODE.NO_VALUE_FOUND for this key: " + _key );
			}

			_out = rwd.queueOfULongs[ 0 ];
			rwd.queueOfULongs.RemoveAt( 0 );

			return ERROR_CODE.SUCCESS;
		}
	}
}
