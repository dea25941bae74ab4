/*
 * Buffers typed values for a save file in memory and writes them out in one step. Values come in
 * through the Write and Replace methods and, depending on FlagSettings.IgnoreKeysForSave, either
 * go into per-key typed lists in a sorted dictionary or are appended as text to one forced-key
 * entry. PrepareAndGetDataToWrite turns that state into a single delimited string. Close builds
 * that string, optionally encrypts it, optionally copies the existing file to a backup, then
 * overwrites the target file. The flag is read at construction, at every write and again at
 * serialization, so it must keep the same value for the whole life of a writer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using SEngine.Utils;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace SEngine
{
	/// <summary>
	/// Nothing reaches disk until Close is called; all state lives in m_data and the cached
	/// forced-key entry.
	/// </summary>
	public class Writer
	{
		/// <summary>
		/// Passed to FilePathUtils.GetWritableFilePath_Android both for the target file and, with
		/// m_backupAppend added, for the backup copy.
		/// </summary>
		private string m_originalFileName = string.Empty;

		/// <summary>
		/// Suffix added to the original file name to form the backup name, so "save.dat" is backed
		/// up as "save.dat_bk".
		/// </summary>
		private static string m_backupAppend = "_bk";

		private string m_backupFileName = string.Empty;

		/// <summary>
		/// Per-key typed value lists used in keyed mode. Because the dictionary is sorted, the
		/// keyed serialization follows key order, not the order in which keys were first written.
		/// </summary>
		private SortedDictionary<string, ReadWriteData> m_data;

		/// <summary>
		/// When true, Close encrypts the whole serialized string with StringCipher before writing
		/// it.
		/// </summary>
		private bool m_isEncryptionDecryptionEnabled;

		/// <summary>
		/// Cached forced-key entry. It is set only if the flag was on when the constructor ran and
		/// stays null otherwise, and every forced-key branch below dereferences it without a check.
		/// </summary>
		private ReadWriteData rwd_forcedkey;

		/// <summary>
		/// Static, so one status is shared by every Writer instance; this class only stores and
		/// returns it and starts it at IsReady.
		/// </summary>
		private static WriterStatus writerstatus = WriterStatus.IsReady;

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

		public Writer(string _fileName, bool _isEncryptionDecryptionEnabled)
		{
			m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;
			m_originalFileName = _fileName;
			m_data = new SortedDictionary<string, ReadWriteData>();
			// Must run after m_data is assigned, because it may add the forced-key entry to that
			// dictionary.
			UseForcedKeyEntry();
		}

		public Writer(string _fileName, string _backupFileName, bool _isEncryptionDecryptionEnabled)
		{
			m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;
			m_originalFileName = _fileName;
			m_backupFileName = _backupFileName;
			m_data = new SortedDictionary<string, ReadWriteData>();
			UseForcedKeyEntry();
		}

		public static WriterStatus GetWriterStatus()
		{
			return writerstatus;
		}

		/// <summary>
		/// Changes the status seen by all writers at once, since the field is static.
		/// </summary>
		public static void SetWriterStatus(WriterStatus newstatus)
		{
			writerstatus = newstatus;
		}

		/// <summary>
		/// Takes over the reader's data, file name and encryption setting. In forced-key mode
		/// rwd_forcedkey points at the forced-key entry, which is created if missing.
		/// </summary>
		public Writer(Reader _reader)
		{
			m_data = _reader.GetCopyOfAllData();
			m_originalFileName = _reader.OriginalFileName;
			m_isEncryptionDecryptionEnabled = _reader.IsEncryptionDecryptionEnabled;
			UseForcedKeyEntry();
		}

		/// <summary>
		/// The dictionary itself is new, so adding or removing keys on either writer leaves the
		/// other's key set unchanged.
		/// </summary>
		public Writer(Writer _rhs)
		{
			m_data = new SortedDictionary<string, ReadWriteData>(_rhs.m_data);
			m_originalFileName = _rhs.m_originalFileName;
			m_isEncryptionDecryptionEnabled = _rhs.m_isEncryptionDecryptionEnabled;
			UseForcedKeyEntry();
		}

		/// <summary>
		/// In forced-key mode, points rwd_forcedkey at the forced-key entry of m_data, creating the
		/// entry if it is missing.
		/// </summary>
		private void UseForcedKeyEntry()
		{
			if (FlagSettings.IgnoreKeysForSave)
			{
				if (!m_data.ContainsKey(FlagSettings.ForcedKey))
				{
					m_data.Add(FlagSettings.ForcedKey, new ReadWriteData(true, 2048));
				}
				// An entry that already exists, for example one taken over from a Reader, is
				// reused rather than replaced.
				rwd_forcedkey = m_data[FlagSettings.ForcedKey];
			}
		}

		/// <summary>
		/// Null keys and null string values become "", so they end up under the empty key instead
		/// of reaching SortedDictionary, which rejects a null key with ArgumentNullException.
		/// </summary>
		private void ReplaceNullWithEmpty(ref string _replaceableStr)
		{
			if (_replaceableStr == null)
			{
				_replaceableStr = string.Empty;
			}
		}

		/// <summary>
		/// Keys are written raw between the two delimiters, so a key containing either one would
		/// shift every later field when the text is split. RemoveObjectByKey and WriteInt32 are the
		/// only callers of this check.
		/// </summary>
		private void BlockRestrictedCharacters(string _input)
		{
			if (_input.Contains(Delimiters.g_saveLoadPerQueueDelim) || _input.Contains(Delimiters.g_saveLoadObjectDelim))
			{
				Logger.Print("input value " + _input + " contains restricted chars: " + Delimiters.g_saveLoadPerQueueDelim + " or " + Delimiters.g_saveLoadObjectDelim);
				// Debugger.Break pauses an attached debugger before the exception is thrown, so
				// the offending input can be inspected.
				Debugger.Break();
				throw new Exception("input value " + _input + " contains restricted chars: " + Delimiters.g_saveLoadPerQueueDelim + " or " + Delimiters.g_saveLoadObjectDelim);
			}
		}

		/// <summary>
		/// Removes the key together with all of its typed values; a missing key changes nothing
		/// because SortedDictionary.Remove just returns false. No null replacement happens here, so
		/// a null key throws NullReferenceException inside the check.
		/// </summary>
		public void RemoveObjectByKey(string _key)
		{
			BlockRestrictedCharacters(_key);
			m_data.Remove(_key);
		}

		/// <summary>
		/// Encodes false as "0" and true as "1"; StringToBool reverses it.
		/// </summary>
		public static string BoolToString(bool _b)
		{
			if (!_b)
			{
				return "0";
			}
			return "1";
		}

		/// <summary>
		/// Only the exact string "0" gives false. "1", "", "false" and null all give true.
		/// </summary>
		public static bool StringToBool(string _s)
		{
			if (!("0" == _s))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sums the counts of twelve typed lists over every key. Values written in forced-key mode
		/// go to text buffers, not to these lists, so they are not counted.
		/// </summary>
		public int ElementCount()
		{
			int count = 0;
			foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
			{
				count += entry.Value.queueOfBools.Count;
				count += entry.Value.queueOfInts.Count;
				count += entry.Value.queueOfLongs.Count;
				count += entry.Value.queueOfSBytes.Count;
				count += entry.Value.queueOfFloats.Count;
				count += entry.Value.queueOfStrings.Count;
				count += entry.Value.queueOfUShorts.Count;
				count += entry.Value.queueOfBytes.Count;
				count += entry.Value.queueOfChars.Count;
				count += entry.Value.queueOfDecimals.Count;
				count += entry.Value.queueOfDoubles.Count;
				count += entry.Value.queueOfULongs.Count;
			}
			return count;
		}

		/// <summary>
		/// Chooses the list by comparing typeof(T) against twelve element types; a T outside those
		/// branches gives 0. For example, in keyed mode, WriteVector3 on two different keys makes
		/// Count&lt;float&gt;() return 6.
		/// </summary>
		public int Count<T>()
		{
			int count = 0;
			if (typeof(T) == typeof(bool))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfBools.Count;
				}
			}
			else if (typeof(T) == typeof(int))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfInts.Count;
				}
			}
			else if (typeof(T) == typeof(long))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfLongs.Count;
				}
			}
			else if (typeof(T) == typeof(sbyte))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfSBytes.Count;
				}
			}
			else if (typeof(T) == typeof(float))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfFloats.Count;
				}
			}
			else if (typeof(T) == typeof(string))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfStrings.Count;
				}
			}
			else if (typeof(T) == typeof(ushort))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfUShorts.Count;
				}
			}
			else if (typeof(T) == typeof(byte))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfBytes.Count;
				}
			}
			else if (typeof(T) == typeof(char))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfChars.Count;
				}
			}
			else if (typeof(T) == typeof(decimal))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfDecimals.Count;
				}
			}
			else if (typeof(T) == typeof(double))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfDoubles.Count;
				}
			}
			else if (typeof(T) == typeof(ulong))
			{
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					count += entry.Value.queueOfULongs.Count;
				}
			}
			return count;
		}

		/// <summary>
		/// Builds the complete save text. The default capacity of 1048576 chars only presizes the
		/// StringBuilder, and larger output still grows it.
		/// </summary>
		public string PrepareAndGetDataToWrite(int _suggestedStartingSizeOfBuffer = 1048576)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(_suggestedStartingSizeOfBuffer);
			// Forced-key layout: ForcedKey, then fourteen counts each followed by the per-queue
			// delimiter, then the fourteen prebuilt text buffers. Their values already carry their
			// own trailing delimiters, so no object delimiter is added and nothing is trimmed.
			if (FlagSettings.IgnoreKeysForSave)
			{
				stringBuilder.Append(FlagSettings.ForcedKey);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.BoolCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.IntCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.LongCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.SByteCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.FloatCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.StringCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.UShortsCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.UIntsCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.ShortsCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.BytesCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.CharCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.DecimalsCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.DoublesCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				stringBuilder.Append(rwd_forcedkey.ULongsCount);
				stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
				// The buffers follow the same type order as the counts, and that order is how the
				// counts map to runs of values in the output.
				stringBuilder.Append(rwd_forcedkey.SqueueOfBools);
				stringBuilder.Append(rwd_forcedkey.SqueueOfInts);
				stringBuilder.Append(rwd_forcedkey.SqueueOfLongs);
				stringBuilder.Append(rwd_forcedkey.SqueueOfSBytes);
				stringBuilder.Append(rwd_forcedkey.SqueueOfFloats);
				stringBuilder.Append(rwd_forcedkey.SqueueOfStrings);
				stringBuilder.Append(rwd_forcedkey.SqueueOfUShorts);
				stringBuilder.Append(rwd_forcedkey.SqueueOfUInts);
				stringBuilder.Append(rwd_forcedkey.SqueueOfShorts);
				stringBuilder.Append(rwd_forcedkey.SqueueOfBytes);
				stringBuilder.Append(rwd_forcedkey.SqueueOfChars);
				stringBuilder.Append(rwd_forcedkey.SqueueOfDecimals);
				stringBuilder.Append(rwd_forcedkey.SqueueOfDoubles);
				stringBuilder.Append(rwd_forcedkey.SqueueOfULongs);
			}
			else
			{
				// Keyed layout per entry: the key, fourteen counts, then each type's values in
				// that same order, each field ending in the per-queue delimiter and the entry
				// ending in the object delimiter. Writing P for the per-queue delimiter and O for
				// the object delimiter, key "a" holding true and the int 7 gives aP1P1P, then
				// twelve 0P, then 1P7PO.
				foreach (KeyValuePair<string, ReadWriteData> entry in m_data)
				{
					stringBuilder.Append(entry.Key);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfBools.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfInts.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfLongs.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfSBytes.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfFloats.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfStrings.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfUShorts.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfUInts.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfShorts.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfBytes.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfChars.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfDecimals.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfDoubles.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					stringBuilder.Append(entry.Value.queueOfULongs.Count);
					stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					// Bools go through BoolToString, so they appear as 0 or 1 rather than True or
					// False.
					for (int i = 0; i < entry.Value.queueOfBools.Count; i++)
					{
						stringBuilder.Append(BoolToString(entry.Value.queueOfBools[i]));
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int j = 0; j < entry.Value.queueOfInts.Count; j++)
					{
						stringBuilder.Append(entry.Value.queueOfInts[j]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int k = 0; k < entry.Value.queueOfLongs.Count; k++)
					{
						stringBuilder.Append(entry.Value.queueOfLongs[k]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int l = 0; l < entry.Value.queueOfSBytes.Count; l++)
					{
						stringBuilder.Append(entry.Value.queueOfSBytes[l]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int m = 0; m < entry.Value.queueOfFloats.Count; m++)
					{
						// Invariant culture keeps '.' as the decimal separator, so 1.5 is written
						// as "1.5" even where the device culture would give "1,5". The saved text
						// therefore does not depend on the device's culture.
						stringBuilder.Append(entry.Value.queueOfFloats[m].ToString(CultureInfo.InvariantCulture));
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int n = 0; n < entry.Value.queueOfStrings.Count; n++)
					{
						stringBuilder.Append(entry.Value.queueOfStrings[n]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int ushortIndex = 0; ushortIndex < entry.Value.queueOfUShorts.Count; ushortIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfUShorts[ushortIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int uintIndex = 0; uintIndex < entry.Value.queueOfUInts.Count; uintIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfUInts[uintIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int shortIndex = 0; shortIndex < entry.Value.queueOfShorts.Count; shortIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfShorts[shortIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int byteIndex = 0; byteIndex < entry.Value.queueOfBytes.Count; byteIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfBytes[byteIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int charIndex = 0; charIndex < entry.Value.queueOfChars.Count; charIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfChars[charIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int decimalIndex = 0; decimalIndex < entry.Value.queueOfDecimals.Count; decimalIndex++)
					{
						// Decimals and the doubles below use the same invariant formatting as
						// floats.
						stringBuilder.Append(entry.Value.queueOfDecimals[decimalIndex].ToString(CultureInfo.InvariantCulture));
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int doubleIndex = 0; doubleIndex < entry.Value.queueOfDoubles.Count; doubleIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfDoubles[doubleIndex].ToString(CultureInfo.InvariantCulture));
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					for (int ulongIndex = 0; ulongIndex < entry.Value.queueOfULongs.Count; ulongIndex++)
					{
						stringBuilder.Append(entry.Value.queueOfULongs[ulongIndex]);
						stringBuilder.Append(Delimiters.g_saveLoadPerQueueDelim);
					}
					// Marks the end of this key's record, so the next key starts a new record.
					stringBuilder.Append(Delimiters.g_saveLoadObjectDelim);
				}
				// Drops the object delimiter after the last entry. This needs at least one entry:
				// with an empty m_data, Length would become -1 and StringBuilder throws
				// ArgumentOutOfRangeException.
				stringBuilder.Length--;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Saves with a slot of -1 and optionally backs up the current file first.
		/// </summary>
		public void Close(bool shoudlBackup = false, int _suggestedStartingSizeOfBuffer = 1048576)
		{
			Close(shoudlBackup, 1048576, -1);
		}

		/// <summary>
		/// Same save, with UID forwarded as the slot argument and backup off unless requested.
		/// </summary>
		public void Close(int UID, bool shoudlBackup = false)
		{
			Close(shoudlBackup, 1048576, UID);
		}

		/// <summary>
		/// Order matters here: the text is built and checked before the backup or the target file
		/// is touched, so a failure at that stage leaves the existing file as it was.
		/// </summary>
		private void Close(bool shoudlBackup, int _suggestedStartingSizeOfBuffer, int playerslot = -1)
		{
			Logger.Print("Writer.Close");
			string value = PrepareAndGetDataToWrite(_suggestedStartingSizeOfBuffer);
			if (m_isEncryptionDecryptionEnabled)
			{
				// Encryption covers the whole string, including keys and counts.
				value = StringCipher.Encrypt(value, PassPhrases.UserPrivateKey);
			}
			// An empty or null result stops the save with an exception rather than overwriting the
			// existing file with nothing.
			if (value == null || value.Length == 0)
			{
				throw new NullReferenceException("final should not be null or empty! Don't proceed to save!");
			}
			// Every exception in this block is swallowed, so a failed backup never prevents the
			// new data from being written.
			if (shoudlBackup)
			{
				try
				{
					// A backup is made only when a file already exists at the resolved path, so a
					// first save has nothing to copy.
					if (File.Exists(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
					{
						try
						{
							System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(m_originalFileName);
							stringBuilder.Append(m_backupAppend);
							// Overwrite is true, so each backed-up save replaces the previous
							// backup; only one generation is kept.
							File.Copy(FilePathUtils.GetWritableFilePath_Android(m_originalFileName), FilePathUtils.GetWritableFilePath_Android(stringBuilder.ToString()), overwrite: true);
						}
						catch (Exception)
						{
						}
					}
				}
				catch (Exception)
				{
				}
			}
			try
			{
				// StreamWriter creates the file or truncates an existing one and writes with its
				// default UTF-8 encoding.
				using (StreamWriter streamWriter = new StreamWriter(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
				{
					streamWriter.Write(value);
				}
			}
			catch (Exception ex)
			{
				// Write failures are logged and not rethrown, so a caller of Close gets no
				// exception when the file was not saved.
				Logger.Print(ex.Message);
				Logger.Log("Writer", ex.Message);
			}
		}

		/// <summary>
		/// The Write methods share one shape. In forced-key mode the key is ignored, the value is
		/// appended as text plus delimiter to that type's buffer and its count is incremented.
		/// Otherwise the value is added to the end of the key's list for that type.
		/// </summary>
		public void WriteBool(string _key, bool _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfBools.Append(BoolToString(_x));
				rwd_forcedkey.SqueueOfBools.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.BoolCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					// Created on the first write of any type, so one key can hold values of
					// several types; later writes of other types reuse it.
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfBools.Add(_x);
			}
		}

		/// <summary>
		/// The Replace methods overwrite one stored value in keyed mode. In forced-key mode the key
		/// and index are ignored and the value is appended exactly as WriteBool would append it.
		/// </summary>
		public void ReplaceBool(string _key, int _index, bool _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfBools.Append(BoolToString(_x));
				rwd_forcedkey.SqueueOfBools.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.BoolCount++;
				return;
			}
			// The key must already exist, because Replace methods never create entries.
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			// Only the upper bound is checked here. With three bools stored, index 3 throws
			// ArgumentException, while indexes 0 to 2 are replaced.
			if (_index >= m_data[_key].queueOfBools.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfBools[_index] = _x;
		}

		/// <summary>
		/// Same pattern as WriteBool. In forced-key mode the int goes through StringBuilder.Append,
		/// and in keyed mode it is formatted later during serialization.
		/// </summary>
		public void WriteInt(string _key, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfInts.Append(_x);
				rwd_forcedkey.SqueueOfInts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.IntCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfInts.Add(_x);
			}
		}

		/// <summary>
		/// Same checks as ReplaceBool: the key must exist and the index must be below the int
		/// count.
		/// </summary>
		public void ReplaceInt(string _key, int _index, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfInts.Append(_x);
				rwd_forcedkey.SqueueOfInts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.IntCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfInts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfInts[_index] = _x;
		}

		/// <summary>
		/// Unlike WriteInt, this checks the key for delimiter characters before writing. The null
		/// replacement runs first, so the check never sees null.
		/// </summary>
		public void WriteInt32(string _key, int _x)
		{
			ReplaceNullWithEmpty(ref _key);
			BlockRestrictedCharacters(_key);
			WriteInt(_key, _x);
		}

		/// <summary>
		/// Forwards straight to ReplaceInt, without the delimiter check that WriteInt32 performs.
		/// </summary>
		public void ReplaceInt32(string _key, int _index, int _x)
		{
			ReplaceInt(_key, _index, _x);
		}

		/// <summary>
		/// Stores DateTime.Ticks as a long in the key's long list, so it must be read back as a
		/// long at the same position among that key's longs. DateTime.Kind is not saved.
		/// </summary>
		public void WriteDateTime(string _key, DateTime datetime)
		{
			WriteLong(_key, datetime.Ticks);
		}

		/// <summary>
		/// Appends X, Y and Z as three consecutive floats under one key, and reading back must take
		/// three floats in that order. After an earlier WriteFloat("k", 9), writing (1, 2, 3)
		/// leaves key "k" with floats 9, 1, 2, 3.
		/// </summary>
		public void WriteVector3(string _key, Vector3 vector3)
		{
			WriteFloat(_key, vector3.X);
			WriteFloat(_key, vector3.Y);
			WriteFloat(_key, vector3.Z);
		}

		/// <summary>
		/// Two consecutive floats under the key, X then Y.
		/// </summary>
		public void WriteVector2(string _key, Vector2 vector2)
		{
			WriteFloat(_key, vector2.X);
			WriteFloat(_key, vector2.Y);
		}

		public void WriteLong(string _key, long _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfLongs.Append(_x);
				rwd_forcedkey.SqueueOfLongs.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.LongCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfLongs.Add(_x);
			}
		}

		/// <summary>
		/// Same checks as ReplaceBool; in forced-key mode the long is appended instead.
		/// </summary>
		public void ReplaceLong(string _key, int _index, long _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfLongs.Append(_x);
				rwd_forcedkey.SqueueOfLongs.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.LongCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfLongs.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfLongs[_index] = _x;
		}

		/// <summary>
		/// Alias of WriteLong, so values written through either name share one list.
		/// </summary>
		public void WriteInt64(string _key, long _x)
		{
			WriteLong(_key, _x);
		}

		public void ReplaceInt64(string _key, int _index, long _x)
		{
			ReplaceLong(_key, _index, _x);
		}

		public void WriteSbyte(string _key, sbyte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfSBytes.Append(_x);
				rwd_forcedkey.SqueueOfSBytes.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.SByteCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfSBytes.Add(_x);
			}
		}

		/// <summary>
		/// Same checks as ReplaceBool, applied to the key's sbyte list.
		/// </summary>
		public void ReplaceSbyte(string _key, int _index, sbyte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfSBytes.Append(_x);
				rwd_forcedkey.SqueueOfSBytes.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.SByteCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfSBytes.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfSBytes[_index] = _x;
		}

		/// <summary>
		/// In forced-key mode the float is formatted with the invariant culture when it is written;
		/// the keyed path applies the same formatting during serialization.
		/// </summary>
		public void WriteFloat(string _key, float _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfFloats.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfFloats.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.FloatCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfFloats.Add(_x);
			}
		}

		/// <summary>
		/// Same checks as ReplaceBool; in forced-key mode the float is appended in invariant
		/// format.
		/// </summary>
		public void ReplaceFloat(string _key, int _index, float _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfFloats.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfFloats.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.FloatCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfFloats.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfFloats[_index] = _x;
		}

		/// <summary>
		/// Both the key and the value have nulls replaced, so a null string is saved as an empty
		/// string.
		/// </summary>
		public void WriteString(string _key, string _x)
		{
			ReplaceNullWithEmpty(ref _key);
			ReplaceNullWithEmpty(ref _x);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfStrings.Append(_x);
				rwd_forcedkey.SqueueOfStrings.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.StringCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfStrings.Add(_x);
			}
		}

		/// <summary>
		/// Replaces one string in keyed mode after the same null replacement as WriteString.
		/// </summary>
		public void ReplaceString(string _key, int _index, string _x)
		{
			ReplaceNullWithEmpty(ref _key);
			ReplaceNullWithEmpty(ref _x);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfStrings.Append(_x);
				rwd_forcedkey.SqueueOfStrings.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.StringCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfStrings.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfStrings[_index] = _x;
		}

		/// <summary>
		/// Same pattern as WriteBool, applied to ushort values.
		/// </summary>
		public void WriteUShort(string _key, ushort _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfUShorts.Append(_x);
				rwd_forcedkey.SqueueOfUShorts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.UShortsCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfUShorts.Add(_x);
			}
		}

		public void ReplaceUShort(string _key, int _index, ushort _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfUShorts.Append(_x);
				rwd_forcedkey.SqueueOfUShorts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.UShortsCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfUShorts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfUShorts[_index] = _x;
		}

		/// <summary>
		/// Same pattern as WriteBool; in keyed mode uints are serialized after ushorts and before
		/// shorts.
		/// </summary>
		public void WriteUInt(string _key, uint _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfUInts.Append(_x);
				rwd_forcedkey.SqueueOfUInts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.UIntsCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfUInts.Add(_x);
			}
		}

		public void ReplaceUInt(string _key, int _index, uint _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfUInts.Append(_x);
				rwd_forcedkey.SqueueOfUInts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.UIntsCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfUInts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfUInts[_index] = _x;
		}

		/// <summary>
		/// Same pattern as WriteBool; shorts are serialized between uints and bytes in both
		/// layouts.
		/// </summary>
		public void WriteShort(string _key, short _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfShorts.Append(_x);
				rwd_forcedkey.SqueueOfShorts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.ShortsCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfShorts.Add(_x);
			}
		}

		public void ReplaceShort(string _key, int _index, short _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfShorts.Append(_x);
				rwd_forcedkey.SqueueOfShorts.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.ShortsCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfShorts.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfShorts[_index] = _x;
		}

		/// <summary>
		/// Bytes are written as decimal numbers through StringBuilder.Append, not as raw
		/// characters.
		/// </summary>
		public void WriteByte(string _key, byte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfBytes.Append(_x);
				rwd_forcedkey.SqueueOfBytes.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.BytesCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfBytes.Add(_x);
			}
		}

		public void ReplaceByte(string _key, int _index, byte _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfBytes.Append(_x);
				rwd_forcedkey.SqueueOfBytes.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.BytesCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfBytes.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfBytes[_index] = _x;
		}

		/// <summary>
		/// Chars are appended as the characters themselves, not as numeric codes.
		/// </summary>
		public void WriteChar(string _key, char _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfChars.Append(_x);
				rwd_forcedkey.SqueueOfChars.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.CharCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfChars.Add(_x);
			}
		}

		public void ReplaceChar(string _key, int _index, char _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfChars.Append(_x);
				rwd_forcedkey.SqueueOfChars.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.CharCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfChars.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfChars[_index] = _x;
		}

		/// <summary>
		/// Decimals are formatted with the invariant culture in forced-key mode, matching the keyed
		/// serialization.
		/// </summary>
		public void WriteDecimal(string _key, decimal _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfDecimals.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfDecimals.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.DecimalsCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfDecimals.Add(_x);
			}
		}

		public void ReplaceDecimal(string _key, int _index, decimal _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfDecimals.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfDecimals.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.DecimalsCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfDecimals.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfDecimals[_index] = _x;
		}

		/// <summary>
		/// Doubles follow the same invariant-culture rule as floats and decimals.
		/// </summary>
		public void WriteDouble(string _key, double _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfDoubles.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfDoubles.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.DoublesCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfDoubles.Add(_x);
			}
		}

		public void ReplaceDouble(string _key, int _index, double _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfDoubles.Append(_x.ToString(CultureInfo.InvariantCulture));
				rwd_forcedkey.SqueueOfDoubles.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.DoublesCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfDoubles.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfDoubles[_index] = _x;
		}

		/// <summary>
		/// Same pattern as WriteBool; ulongs are the last type in both layouts.
		/// </summary>
		public void WriteULong(string _key, ulong _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfULongs.Append(_x);
				rwd_forcedkey.SqueueOfULongs.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.ULongsCount++;
			}
			else
			{
				if (!m_data.ContainsKey(_key))
				{
					m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
				}
				m_data[_key].queueOfULongs.Add(_x);
			}
		}

		public void ReplaceULong(string _key, int _index, ulong _x)
		{
			ReplaceNullWithEmpty(ref _key);
			if (FlagSettings.IgnoreKeysForSave)
			{
				rwd_forcedkey.SqueueOfULongs.Append(_x);
				rwd_forcedkey.SqueueOfULongs.Append(Delimiters.g_saveLoadPerQueueDelim);
				rwd_forcedkey.ULongsCount++;
				return;
			}
			if (!m_data.ContainsKey(_key))
			{
				throw new ArgumentException("this key does not exist: " + _key);
			}
			if (_index >= m_data[_key].queueOfULongs.Count)
			{
				throw new ArgumentException("index out of range: " + _index);
			}
			m_data[_key].queueOfULongs[_index] = _x;
		}

		/// <summary>
		/// These overloads choose the typed writer by C# overload resolution on the static type of
		/// _x. Write("k", 5) goes to WriteInt, Write("k", 5L) goes to WriteLong, and a byte needs a
		/// byte-typed argument such as (byte)5.
		/// </summary>
		public void Write(string _key, bool _x)
		{
			WriteBool(_key, _x);
		}

		public void Write(string _key, byte _x)
		{
			WriteByte(_key, _x);
		}

		public void Write(string _key, char _x)
		{
			WriteChar(_key, _x);
		}

		public void Write(string _key, decimal _x)
		{
			WriteDecimal(_key, _x);
		}

		public void Write(string _key, double _x)
		{
			WriteDouble(_key, _x);
		}

		public void Write(string _key, float _x)
		{
			WriteFloat(_key, _x);
		}

		public void Write(string _key, int _x)
		{
			WriteInt(_key, _x);
		}

		public void Write(string _key, long _x)
		{
			WriteLong(_key, _x);
		}

		public void Write(string _key, sbyte _x)
		{
			WriteSbyte(_key, _x);
		}

		public void Write(string _key, short _x)
		{
			WriteShort(_key, _x);
		}

		/// <summary>
		/// Write(key, null) can only bind to this overload, because every other overload takes a
		/// value type, and the value is stored as an empty string.
		/// </summary>
		public void Write(string _key, string _x)
		{
			WriteString(_key, _x);
		}

		public void Write(string _key, uint _x)
		{
			WriteUInt(_key, _x);
		}

		public void Write(string _key, ulong _x)
		{
			WriteULong(_key, _x);
		}

		/// <summary>
		/// Like every Write overload, this appends and never replaces an earlier value.
		/// </summary>
		public void Write(string _key, ushort _x)
		{
			WriteUShort(_key, _x);
		}
	}
}
