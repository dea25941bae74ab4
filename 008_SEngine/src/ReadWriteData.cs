/*
 * Holds one named record of a save as fourteen typed value lists, fourteen StringBuilders and
 * fourteen count fields, one of each per type. Reader.FromString builds one block per record with
 * the list constructor, sized from the counts in that record, and appends the values in file
 * order. Reader's Read methods then take values from the front of these lists, so each list works
 * as a first-in, first-out queue.
 */
using System.Collections.Generic;

namespace SEngine
{
	public class ReadWriteData
	{
		// Lists with starting capacity
		public List<bool> queueOfBools;
		public List<int> queueOfInts;
		public List<long> queueOfLongs;
		public List<sbyte> queueOfSBytes;
		public List<float> queueOfFloats;
		public List<string> queueOfStrings;
		public List<ushort> queueOfUShorts;
		public List<uint> queueOfUInts;
		public List<short> queueOfShorts;
		public List<byte> queueOfBytes;
		public List<char> queueOfChars;
		public List<decimal> queueOfDecimals;
		public List<double> queueOfDoubles;
		public List<ulong> queueOfULongs;
		
		/// <summary>
		/// Only the boolean constructor fills these. The list constructor leaves them null, and the
		/// boolean constructor leaves the lists null, so an instance has one set or the other.
		/// </summary>
		public System.Text.StringBuilder SqueueOfBools;
		public System.Text.StringBuilder SqueueOfInts;
		public System.Text.StringBuilder SqueueOfLongs;
		public System.Text.StringBuilder SqueueOfSBytes;
		public System.Text.StringBuilder SqueueOfFloats;
		public System.Text.StringBuilder SqueueOfStrings;
		public System.Text.StringBuilder SqueueOfUShorts;
		public System.Text.StringBuilder SqueueOfUInts;
		public System.Text.StringBuilder SqueueOfShorts;
		public System.Text.StringBuilder SqueueOfBytes;
		public System.Text.StringBuilder SqueueOfChars;
		public System.Text.StringBuilder SqueueOfDecimals;
		public System.Text.StringBuilder SqueueOfDoubles;
		public System.Text.StringBuilder SqueueOfULongs;
		
		/// <summary>
		/// Neither constructor assigns these counts, so they start at zero unless other code sets
		/// them.
		/// </summary>
		public int BoolCount;
		public int IntCount;
		public int LongCount;
		public int SByteCount;
		public int FloatCount;
		public int StringCount;	
		public int UShortsCount;
		public int UIntsCount;
		public int ShortsCount;
		public int BytesCount;
		public int CharCount;
		public int DecimalsCount;
		public int DoublesCount;
		public int ULongsCount;
		
		/// <summary>
		/// Each argument is a starting capacity, not a length, so every list begins empty.
		/// Reader.FromString passes the counts read from a record: a record declaring 3 ints gets
		/// an int list of capacity 3 that does not regrow while it fills. A negative value makes
		/// the List constructor throw ArgumentOutOfRangeException.
		/// </summary>
		public ReadWriteData( int _reserveBool = 2048, int _reserveInt = 2048, int _reserveLong = 2048, int _reserveSByte = 2048,
			int _reserveFloat = 2048, int _reserveString = 2048, int _reserveUShort = 2048,
			int _reserveUInt = 2048, int _reserveShort = 2048, int _reserveByte = 2048, int _reserveChar = 2048,
			int _reserveDecimal = 2048, int _reserveDouble = 2048, int _reserveULong = 2048 )
		{
			queueOfBools = new List<bool>( _reserveBool );
			queueOfInts = new List<int>( _reserveInt );
			queueOfLongs = new List<long>( _reserveLong );
			queueOfSBytes = new List<sbyte>( _reserveSByte );
			queueOfFloats = new List<float>( _reserveFloat );
			queueOfStrings = new List<string>( _reserveString );
			queueOfUShorts = new List<ushort>( _reserveUShort ); 
			queueOfUInts = new List<uint>( _reserveUInt );
			queueOfShorts = new List<short>( _reserveShort );
			queueOfBytes = new List<byte>( _reserveByte );
			queueOfChars = new List<char>( _reserveChar );
			queueOfDecimals = new List<decimal>( _reserveDecimal );
			queueOfDoubles = new List<double>( _reserveDouble );
			queueOfULongs = new List<ulong>( _reserveULong );
		}
		
		/// <summary>
		/// IsStringsNotLists only selects this overload over the list one. Its value is never read,
		/// so passing false builds the same StringBuilders.
		/// </summary>
		public ReadWriteData( bool IsStringsNotLists, int _reserveStringLength = 2048 )
		{
			// initialized to 2048 for all attributes ( including strings )
			SqueueOfBools = new System.Text.StringBuilder( 2048 );
			SqueueOfInts = new System.Text.StringBuilder( 2048 );
			SqueueOfLongs = new System.Text.StringBuilder( 2048 );
			SqueueOfSBytes = new System.Text.StringBuilder( 2048 );
			SqueueOfFloats = new System.Text.StringBuilder( 2048 );
			SqueueOfStrings = new System.Text.StringBuilder( 2048 );
			SqueueOfUShorts = new System.Text.StringBuilder( 2048 );
			SqueueOfUInts = new System.Text.StringBuilder( 2048 );
			SqueueOfShorts = new System.Text.StringBuilder( 2048 );
			SqueueOfBytes = new System.Text.StringBuilder( 2048 );
			SqueueOfChars = new System.Text.StringBuilder( 2048 );
			SqueueOfDecimals = new System.Text.StringBuilder( 2048 );
			SqueueOfDoubles = new System.Text.StringBuilder( 2048 );
			SqueueOfULongs = new System.Text.StringBuilder( 2048 );
		}
	}
}
